/*
 * Tests that the best score is saved and reported only when it is beaten, when the best-score
 * label appears, and the lines the analytics calls print.
 */
using UnityEngine;
using Xunit;

public class ScoreTests : SceneTest
{
	[Fact]
	public void ANewBestScoreIsSavedAndReportedALowerOneIsNot()
	{
		LevelManager.Ins.mScore = 300;
		Assert.Contains("ReportScore 300 to Leaderboard", Logged(() => BestScore.Ins.checkBestScore()));
		Assert.Equal(300, PlayerPrefs.GetInt("Best"));

		LevelManager.Ins.mScore = 200;
		// 200 is below the stored 300, so nothing is printed and Best stays 300.
		Assert.Equal("", Logged(() => BestScore.Ins.checkBestScore()));
		Assert.Equal(300, PlayerPrefs.GetInt("Best"));
	}

	[Fact]
	public void TheBestScoreLabelShowsOnceOnlyAfterAPlayedGameAndABest()
	{
		GameObject label = UxManager.Ins.bestScoreLabel;
		LevelManager.Ins.mScore = 150;
		// A played game with no saved best doesn't show the label, and a saved best with no played
		// game doesn't either; both together are needed.
		DataManager.Ins.saveIntValue(DataManager.Ins.playedOnce, 1);
		BestScore.Ins.checkBestScoreUx();
		Assert.False(label.activeSelf);

		PlayerPrefs.SetInt("Best", 100);
		DataManager.Ins.saveIntValue(DataManager.Ins.playedOnce, 0);
		BestScore.Ins.checkBestScoreUx();
		Assert.False(label.activeSelf);

		DataManager.Ins.saveIntValue(DataManager.Ins.playedOnce, 1);
		BestScore.Ins.checkBestScoreUx();
		Assert.True(label.activeSelf);

		// Once the label has been shown and then hidden, a further call doesn't show it again,
		// even with the same best and played flag.
		label.SetActive(false);
		BestScore.Ins.checkBestScoreUx();
		Assert.False(label.activeSelf);
	}

	[Fact]
	public void AnalyticsEventsAreSentForStagesTheStoryAndUnlockables()
	{
		// Each of stages 1 to 4 prints one line naming the stage; for example, c_Level 3 gives
		// "[Analytics] Stage3Clear".
		for (Game.c_Level = 1; Game.c_Level <= 4; Game.c_Level++) {
			Assert.Equal("[Analytics] Stage" + Game.c_Level + "Clear", Logged(Analytics_M.Ins.reportStageClear).Trim());
		}
		Assert.Contains("StorySelect", Logged(Analytics_M.Ins.reportStorySelect));
		Assert.Contains("UnlockablesSelect", Logged(Analytics_M.Ins.reportUnlockablesSelect));
	}
}
