/*
 * Shows the hidden game-complete image through Ins, set in Awake.
 */
using UnityEngine;

public class GameComplete_M : MonoBehaviour
{
	public static GameComplete_M Ins;

	public GameObject gameCompleteImage;

	void Awake()
	{
		Ins = this;
	}

	public void showGameCompleteImage()
	{
		gameCompleteImage.SetActive (true);
	}
}
