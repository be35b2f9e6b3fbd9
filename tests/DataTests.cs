/*
 * Tests how hero data reaches the game. Data comes from the local sheet files when play starts or
 * the sheet server times out, and from server answers fed straight into the registered response
 * callback. The tests also check that the first-time gold is given once, and that saved parts,
 * staffs and heroes read back only for the hero they were saved under.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class DataTests : SceneTest
{
	// The Witch sheet as the sheet server sends it
	const string WitchRows = "[{\"Base\":1,\"Lines\":2,\"Time\":9,\"SS_Offset\":20,\"SS_Time\":9,\"Defense_Time\":3,\"Defense_MaxLines\":6,\"Defense_Taps\":30}," +
		"{\"Base\":2,\"Defense_Time\":4},{\"Base\":3,\"Defense_Time\":5},{\"Base\":4,\"Defense_Time\":6},{\"Base\":5,\"Defense_Time\":7}]";

	static void Answer(string sheet, string rows)
	{
		CloudConnectorCore.responseCallback(CloudConnectorCore.QueryType.getTable, new List<string> { sheet }, new List<string> { rows });
	}

	[Fact]
	public void GetDataReadsTheHerosLocalSheetsThenStartsPlay()
	{
		// Zeroed so that the later check for 100 shows the local general data set it.
		GeneralData.INITIAL_GOLD = 0;
		Play(3);

		Assert.Equal(new[] { 14, 6 }, new[] { SSManager.Ins.ssOffset, SSManager.Ins.ssTime });
		Defence_M d = Defence_M.Ins;
		Assert.Equal(new[] { 4, 14, 4, 4, 5, 5, 6 }, new[] { d.defenceMaxLines, d.tapsToFill, d.defenceTime_Base4, d.defenceTime_Base5, d.defenceTime_Base6, d.defenceTime_Base7, d.defenceTime_Base8 });
		Assert.Equal(new[] { 5, 8, 8 }, LevelManager.Ins.heroDataList[4]);
		Assert.Equal(12, EnemyPool.Ins.enemyDataList.Count);
		Assert.Equal(new[] { 50, 300, 30 }, EnemyPool.Ins.enemyDataList[11]);
		Assert.Equal(100, GeneralData.INITIAL_GOLD);

		Assert.False(MainMenuManager.Ins.mainMenu.activeSelf);
		Assert.Equal(2, Game.state);
		Assert.True(BackgroundMngr.Ins.backgroundList[0].activeSelf);
		Assert.Equal(4, LevelManager.Ins.spellLines);
		Assert.Equal(2, EnemyPool.Ins.enemyList[0].hitpoints);
	}

	[Fact]
	public void TheSheetServersAnswersSetTheDataThenStartPlayOnce()
	{
		DataSC.sheetName = DataSC.witchSheetName;
		// sheetName is set to the Witch sheet, matching the sheet being answered.
		Answer(DataSC.witchSheetName, WitchRows);

		Assert.Equal(20, SSManager.Ins.ssOffset);
		Assert.Equal(new[] { 6, 30, 3, 7 }, new[] { Defence_M.Ins.defenceMaxLines, Defence_M.Ins.tapsToFill, Defence_M.Ins.defenceTime_Base4, Defence_M.Ins.defenceTime_Base8 });
		Assert.Equal(new[] { 1, 2, 9 }, LevelManager.Ins.heroDataList[0]);
		Assert.Equal(12, EnemyPool.Ins.enemyDataList.Count);
		Assert.Equal(150, GeneralData.INITIAL_GOLD);
		Assert.Equal(12, GeneralData.MONSTERS_TO_KILL);
		Assert.Equal(2, Game.state);
		Assert.True(DataSC.serverDataLoaded);

		// A second answer must change nothing: ssOffset stays 20 although the rows now say 1, so
		// the data is set and play starts only once.
		Answer(DataSC.witchSheetName, WitchRows.Replace("\"SS_Offset\":20", "\"SS_Offset\":1"));
		Assert.Equal(20, SSManager.Ins.ssOffset);
	}

	[Fact]
	public void WithNoAnswerFromTheSheetServerTheLocalSheetsAreRead()
	{
		DataSC.sheetName = DataSC.mageSheetName;
		GeneralData.INITIAL_GOLD = 150;
		// Simulating the time-out reads the mage's local sheets, and the 150 gold set just before
		// comes back as 100, so the local general data replaces it.
		DataSC.responseTimeOut();

		Assert.Equal(12, SSManager.Ins.ssOffset);
		Assert.Equal(100, GeneralData.INITIAL_GOLD);
		Assert.Equal(2, Game.state);
	}

	[Fact]
	public void TheInitialGoldIsGivenOnlyOnce()
	{
		// The SceneTest constructor already built a scene and ran a frame, which gave the initial
		// 100 gold.
		Assert.Equal(100, DataManager.Ins.getIntValue(DataManager.Ins.goldKey));
		Assert.Equal("100", MainMenuManager.Ins.goldLabel.text);

		// A second scene built over the same PlayerPrefs must not give the 100 again: adding 50
		// gives 150, not 250.
		Scene.Build();
		Engine.Frame();
		DataManager.Ins.saveGold(50);
		Assert.Equal(150, DataManager.Ins.getIntValue(DataManager.Ins.goldKey));
	}

	[Fact]
	public void HeroesPartsStaffsAndTheTutorialReadBackAsSavedForTheCurrentHero()
	{
		Assert.True(DataManager.Ins.isTutoActive());
		// Saving 1 under the tutorial key turns the tutorial off.
		DataManager.Ins.saveIntValue(DataManager.KEY_TUTO_ACTIVE, 1);
		Assert.False(DataManager.Ins.isTutoActive());

		// For hero 1 this saves part 2 of set "010", which havePart("2010") then finds for the
		// same hero.
		UnlockablesManager.Ins.unlockSetPart(2, "010");
		DataManager.Ins.unlockPart("WitchStaff1");
		DataManager.Ins.unlockHeroe("Mage" + DataManager.KEY_UNLOCKED);
		Assert.True(DataManager.Ins.havePart("2010"));
		Assert.True(DataManager.Ins.haveStaff("Staff1"));
		Assert.False(DataManager.Ins.haveHeroe());

		// After switching to hero 2, the part and staff saved for hero 1 no longer read back,
		// while the Mage unlock does, so each key carries the hero's id.
		Game.c_Hero = 2;
		Assert.False(DataManager.Ins.havePart("2010"));
		Assert.False(DataManager.Ins.haveStaff("Staff1"));
		Assert.True(DataManager.Ins.haveHeroe());
	}
}
