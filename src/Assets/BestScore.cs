/*
 * Compares the current score with the "Best" value in PlayerPrefs. checkBestScore saves a new
 * record and reports it, while checkBestScoreUx shows the new-best label once per instance, and
 * only for a returning player who already holds a positive best.
 */
using UnityEngine;

public class BestScore : MonoBehaviour
{
	public static BestScore Ins;

	public bool bestScoreShowed;

	void Awake()
	{
		Ins = this;
	}

	void Update () 
	{
		
	}

	public void checkBestScore()
	{
		// GetInt returns 0 when the key is missing, so on first play any positive score counts as
		// a record.
		int bestScore = PlayerPrefs.GetInt ("Best");
		int thisScore = LevelManager.Ins.mScore;  

		if (thisScore > bestScore) {
			
			GooglePlay.Ins.reportBestScore (thisScore);
			PlayerPrefs.SetInt ("Best", thisScore);
		}
	}

	public void checkBestScoreUx()
	{
		if (bestScoreShowed) {
			
			return;
		}

		if (PlayerPrefs.GetInt ("Best") <= 0) {
			
			return;
		}

		if (DataManager.Ins.getIntValue (DataManager.Ins.playedOnce) != 1) {
			
			return;
		}

		if (LevelManager.Ins.mScore > PlayerPrefs.GetInt ("Best")) {
			
			bestScoreShowed = true;
			UxManager.Ins.activateBestScoreLabel ();
		} 
	}
}
