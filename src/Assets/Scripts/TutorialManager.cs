/*
 * Hides the SS tutorial object when endSsTutorial is called.
 */
using UnityEngine;

public class TutorialManager : MonoBehaviour
{
	public static TutorialManager Ins;

	public GameObject ssTutorial;

	void Awake()
	{
		Ins = this;
	}

	public void endSsTutorial()
	{
		ssTutorial.SetActive (false);
	}
}
