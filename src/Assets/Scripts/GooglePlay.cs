/*
 * Reports a best score to the leaderboard named by AchievementManager.KEY_LEADERBOARDS and logs
 * whether the report succeeded.
 */
using UnityEngine;

public class GooglePlay : MonoBehaviour
{
	public static GooglePlay Ins;

	void Awake()
	{
		Ins = this;
	}

	public void reportBestScore(int _score)
	{
		Social.ReportScore (_score, AchievementManager.KEY_LEADERBOARDS, (bool success) => {

			Debug_M.Log ("Best score reported: " + success);
		});
	}
}
