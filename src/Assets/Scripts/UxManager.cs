/*
 * Turns the new-base and best-score labels on one at a time, and resetLabels hides all three
 * labels, the danger label included.
 */
using UnityEngine;

public class UxManager : MonoBehaviour
{
	public static UxManager Ins;

	public GameObject newBaseLabel;
	public GameObject bestScoreLabel;
	public GameObject dangerLabel;
	public int dangerLabelCounter;

	void Awake()
	{
		Ins = this;
	}

	public void resetLabels()
	{
		newBaseLabel.SetActive (false);
		bestScoreLabel.SetActive (false);
		dangerLabel.SetActive (false);
	}

	public void activateNewBaseLabel()
	{
		newBaseLabel.SetActive (true);
	}

	public void activateBestScoreLabel()
	{
		bestScoreLabel.SetActive (true);
	}
}
