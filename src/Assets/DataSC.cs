/*
 * Loads per-hero tuning, enemy stats and general constants into the game managers, either from
 * local CSV files through CSVReader or from CloudConnectorCore table responses. The server path is
 * a chain: the hero sheet's response requests the Monsters table, that response requests the
 * General table, and its handler starts the game and sets serverDataLoaded. The local path reads
 * the hero CSV, then the Enemies CSV, and starts the game. Once serverDataLoaded is true,
 * ParseData ignores further responses.
 */
using System.Collections.Generic;
using UnityEngine;

public class DataSC : MonoBehaviour 
{
	public static DataSC Ins;

	public static string witchSheetName = "Witch";
	public static string mageSheetName = "EvilWizard";
	public static string racoonSheetName = "Racoon";
	public static string wwSheetName = "WhiteWitch";
	public static string enemiesSheetName = "Enemies";
	/// <summary>
	/// Holds the selected hero's sheet. Incoming responses are matched against it, and
	/// responseTimeOut reads it.
	/// </summary>
	public static string sheetName = "Witch";

	public static string monstersSheetName = "Monsters";
	public static string generalSheetName = "General";

	public static bool serverDataLoaded;

	public static List< List<int> > heroDataList;
	public static List< List<int> > enemyDataList;

	void Awake()
	{
		Ins = this;
		// The handler is static, and every table response from CloudConnectorCore reaches
		// ParseData.
		CloudConnectorCore.responseCallback += ParseData;
	}

	public static void responseTimeOut()
	{
		readLocalData (sheetName);
		GeneralData.setGeneralDataLocal ();
	}

	public static void GetData(bool runtime)
	{
		// Heroes 1 to 4 map onto their sheets; any other value keeps the previous sheetName.
		switch (Game.c_Hero)
		{
			case 1:
				sheetName = witchSheetName;
				break;

			case 2:
				sheetName = mageSheetName;
				break;

			case 3:
				sheetName = racoonSheetName;
				break;

			case 4:
				sheetName = wwSheetName;
				break;
		}

		// readLocalData sets this back to true before it returns, so ParseData drops responses
		// that arrive after this call.
		serverDataLoaded = false; 

		readLocalData (sheetName);
		GeneralData.setGeneralDataLocal ();
	}

	public static void ParseData(CloudConnectorCore.QueryType query, List<string> objTypeNames, List<string> jsonData)
	{
		if (serverDataLoaded) {
			return;
		}
		
		// The list is replaced for every response that passes the guard, including Monsters and
		// General responses, before the sheet check.
		heroDataList = new List<List<int>>();

		// objTypeNames[0] names the table the response belongs to; a Compare result of 0 is a
		// case-sensitive match.
		if(query == CloudConnectorCore.QueryType.getTable && string.Compare(objTypeNames[0], sheetName) == 0)
		{
			HeroData[] res = GSFUJsonHelper.JsonArray<HeroData>(jsonData[0]);

			// Shared values come from row 0, and the defense times come one per row from rows 0 to
			// 4, matching bases 4 to 8. The sheet therefore needs at least five rows.
			SSManager.Ins.setSS (res [0].SS_Offset, res [0].SS_Time);

			Defence_M.Ins.defenceMaxLines = res [0].Defense_MaxLines;

			Defence_M.Ins.defenceTime_Base4 = res [0].Defense_Time;
			Defence_M.Ins.defenceTime_Base5 = res [1].Defense_Time;
			Defence_M.Ins.defenceTime_Base6 = res [2].Defense_Time;
			Defence_M.Ins.defenceTime_Base7 = res [3].Defense_Time;
			Defence_M.Ins.defenceTime_Base8 = res [4].Defense_Time;

			Defence_M.Ins.tapsToFill = res [0].Defense_Taps;

			for(int i = 0; i < res.Length; i++)
			{
				// Each row becomes [Base, Lines, Time] in this order, and consumers read the
				// values by position.
				List<int> _hero = new List<int>();
				_hero.Add (res[i].Base);
				_hero.Add (res[i].Lines);
				_hero.Add (res[i].Time);

				heroDataList.Add(_hero);
			}

			LevelManager.Ins.heroDataList = heroDataList;

			// This only sends the request; ParseData handles the Monsters table when its response
			// arrives.
			CloudConnectorCore.GetTable (monstersSheetName, true);
		}

		if (query == CloudConnectorCore.QueryType.getTable && string.Compare (objTypeNames [0], monstersSheetName) == 0) {
			
			enemyDataList = new List<List<int>>();

			EnemyData[] res = GSFUJsonHelper.JsonArray<EnemyData>(jsonData[0]);

			for(int i = 0; i < res.Length; i++)
			{
				// Each row becomes [Hitpoints, Score, Gold]; BossManager reads these values at
				// indices 0, 1 and 2.
				List<int> _enemy = new List<int>();
				_enemy.Add (res[i].Hitpoints);
				_enemy.Add (res[i].Score);
				_enemy.Add (res[i].Gold);

				enemyDataList.Add(_enemy);
			}

			EnemyPool.Ins.setEnemiesData (enemyDataList);

			CloudConnectorCore.GetTable (generalSheetName, true);

		}

		if (query == CloudConnectorCore.QueryType.getTable && string.Compare (objTypeNames [0], generalSheetName) == 0) {

			GeneralDataStruct[] res = GSFUJsonHelper.JsonArray<GeneralDataStruct>(jsonData[0]);

			GeneralData.chestAppearRate = res [0].Chest_AppearRate;
			GeneralData.chestCoinstoGive = res [0].Chest_CoinsToGive;
			GeneralData.COIN_DROP_RATE = res [0].CoinDropRate;
			GeneralData.COINS_TO_REVIVE = res [0].CoinsToRevive;
			GeneralData.INITIAL_GOLD = res [0].InitialGold;
			GeneralData.BASE_JUMP_UNLOCK = res [0].BaseJumpUnlock;
			GeneralData.MONSTERS_TO_KILL = res [0].MonstersToKill;
			GeneralData.LUCK_MODIFIER = res [0].LuckModifier;

			GeneralData.SS_MODIFIER = res [0].SsTimeModifier;
			GeneralData.SPELL_TIME_MODIFIER = res [0].SpellTimeModifier;
			GeneralData.STAFF_SS_AMOUNT = res [0].StaffSSAmount;
			GeneralData.STAFF_POWER_RANDOM = res [0].StaffPowerRandom;
			GeneralData.STAFF_LUCK_MODIFIER = res [0].StaffLuckModifier;
			GeneralData.DECREASE_TIME_MODIFIER = res [0].TimeReducer;

			// The game starts before the flag is set, and the flag then blocks any repeated
			// responses.
			MainMenuManager.Ins.playGame ();

			serverDataLoaded = true;
		}
	}

	public static void readLocalData(string _file)
	{
		List<Dictionary<string, object>> dataList = CSVReader.Read (_file);

		heroDataList = new List<List<int>>();

		// CSVReader returns boxed objects, and the (int) casts unbox them. A column value that is
		// not a boxed int throws InvalidCastException.
		SSManager.Ins.setSS ((int)dataList [0]["SS_Offset"], (int)dataList [0]["SS_Time"]);

		Defence_M.Ins.defenceMaxLines = (int)dataList [0]["Defense_MaxLines"];

		Defence_M.Ins.defenceTime_Base4 = (int)dataList [0]["Defense_Time"];
		Defence_M.Ins.defenceTime_Base5 = (int)dataList [1] ["Defense_Time"];
		Defence_M.Ins.defenceTime_Base6 = (int)dataList [2] ["Defense_Time"];
		Defence_M.Ins.defenceTime_Base7 = (int)dataList [3] ["Defense_Time"];
		Defence_M.Ins.defenceTime_Base8 = (int)dataList [4] ["Defense_Time"];

		Defence_M.Ins.tapsToFill = (int)dataList [0]["Defense_Taps"];

		for (int i = 0; i < dataList.Count; i++) {
			
			List<int> _hero = new List<int>();
			_hero.Add ((int)dataList[i]["Base"]);
			_hero.Add ((int)dataList[i]["Lines"]);
			_hero.Add ((int)dataList[i]["Time"]);

			heroDataList.Add(_hero);
		}

		LevelManager.Ins.heroDataList = heroDataList;

		readLocalDataEnemies ();

		// This is set only after readLocalDataEnemies has already called playGame.
		serverDataLoaded = true;
	}

	public static void readLocalDataEnemies()
	{
		List<Dictionary<string, object>> dataList = CSVReader.Read (enemiesSheetName);

		enemyDataList = new List<List<int>>();

		for (int i = 0; i < dataList.Count; i++) {
			
			List<int> _enemy = new List<int>();
			_enemy.Add ((int)dataList [i] ["Hitpoints"]);
			_enemy.Add ((int)dataList [i] ["Score"]);
			_enemy.Add ((int)dataList [i] ["Gold"]);

			enemyDataList.Add (_enemy);
		}

		EnemyPool.Ins.setEnemiesData (enemyDataList);

		MainMenuManager.Ins.playGame ();
	}

	/// <summary>
	/// The field names match the column names that the CSV path reads by key.
	/// </summary>
	[System.Serializable]
	public struct HeroData
	{
		public int Base;
		public int Lines;
		public int Time;

		public int SS_Offset;
		public int SS_Time;

		public int Defense_Time;
		public int Defense_MaxLines;
		public int Defense_Taps;
	}

	[System.Serializable]
	public struct EnemyData
	{
		public int Hitpoints;
		public int Score;
		public int Gold;
	}

	[System.Serializable]
	public struct GeneralDataStruct
	{
		public int Chest_AppearRate;
		public int Chest_CoinsToGive;
		public int CoinDropRate;
		public int CoinsToRevive;
		public int InitialGold;
		public int BaseJumpUnlock;
		public int MonstersToKill;
		public int LuckModifier;

		public int SsTimeModifier;
		public int SpellTimeModifier;
		public int StaffSSAmount;
		public int StaffPowerRandom;
		public int StaffLuckModifier;
		public int TimeReducer;
	}
}
