/*
 * Wraps PlayerPrefs and holds the key names the game reads and writes. Ownership flags are ints
 * where 1 means owned, and the hero-specific checks put Game.getHeroId() in front of the key. On
 * Start it grants starting gold a single time and marks the grant with KEY_INITIAL_GOLD.
 */
using UnityEngine;

public class DataManager : MonoBehaviour
{
	public static DataManager Ins;

	[Header("Keys")]
	public string goldKey = "GoldAmount";
	public string bestScoreKey = "BestScore";
	public string playedOnce = "PlayedOnce";
	public string dataMode = "DataMode";

	public static string KEY_MUSIC = "Music";
	public static string KEY_SFX = "SFX";
	public static string KEY_NOTIF = "Notification";
	public static string KEY_GOOGLE_PLAY = "GooglePlayConnection";
	public static string KEY_GOOGLE_PLAY_ASK = "GooglePlayConnectionAsk";
	public static string KEY_TUTO_ACTIVE = "TutoActive";

	public static string KEY_RESTORE = "Restore";
	public static string KEY_LANG_ITER = "LangIter";
	public static string KEY_LANG_SETTED = "LangSetted";

	public static string KEY_GES_TUTO_VIEWED = "GesTutoViewed";
	public static string KEY_SS_TUTO_VIEWED = "SsTutoViewed";
	public static string KEY_DEFENCE_TUTO_VIEWED = "DefenceTutoViewed";

	public static string KEY_INITIAL_GOLD = "InitialGold";
	public static string KEY_UNLOCKED = "Unlocked";	

	public static string STAGE_JUMP_2 = "StageJump2";
	public static string STAGE_JUMP_3 = "StageJump3";
	public static string STAGE_JUMP_4 = "StageJump4";
	public static string STAGE_JUMP_5 = "StageJump5";

	public static string GOLD_SET_NOTIFICATED = "GoldSetNotificated";
	public static string GAME_COMPLETED_TIMES = "_GameCompletedTimes";
	public static string INTERSTITIALS_TO_COUNTER = "CountToInterstitial";

	public static string IAP_FULL_SILVER = "silverset";
	public static string IAP_FULL_GOLD = "goldset";
	public static string IAP_NO_ADS = "removeads";
	public static string IAP_DOUBLE_COINS = "doublecoins";
	public static string IAP_NO_ADS_DOUBLE_COINS = "removendouble";

	public static string IAP_PROMO_POPUP = "fbpromo1";
	public static string PROMO_TIMES_SHOWN = "promoTimesShown";

	public static string RATE_BLOCK = "rateBlock";
	public static string RATE_TIMES_TO_SHOW = "rateTimesToShow";

	void Awake()
	{
		Ins = this;
	}

	void Start()
	{
		setInitialGold ();
	}

	public void saveIntValue(string _key, int _val)
	{
		PlayerPrefs.SetInt (_key, _val);
	}

	public void saveStringValue(string _key, string _val)
	{
		PlayerPrefs.SetString (_key, _val);
	}

	public void saveGold(int _amount)
	{
		// This is a read-modify-write, so a negative amount spends gold. A missing key reads as 0.
		int targetVal = PlayerPrefs.GetInt (goldKey);
		targetVal = targetVal + _amount;
	
		saveIntValue (goldKey, targetVal);
	}

	public int getIntValue(string _key)
	{
		return PlayerPrefs.GetInt (_key);
	}

	public string getString(string _key)
	{
		return PlayerPrefs.GetString (_key);
	}

	public bool haveHeroe()
	{
		// The key is the hero id followed by "Unlocked". unlockHeroe saves its key exactly as
		// given, so callers must pass that same joined string.
		if (getIntValue (Game.getHeroId () + KEY_UNLOCKED) == 1) {
			
			return true;
		} else {
			
			return false;
		}
	}

	public void unlockHeroe(string _heroKey)
	{
		saveIntValue (_heroKey, 1);
	}

	public void unlockPart(string _key)
	{
		// The key is stored as given, while havePart adds the hero id in front. Callers must
		// therefore include that prefix when unlocking.
		saveIntValue (_key, 1);
	}

	public bool havePart(string _key)
	{
		// The default of 0 means a part that was never saved counts as not owned.
		int result = PlayerPrefs.GetInt (Game.getHeroId() + _key, 0);

		if (result == 1) {

			return true;

		} else {

			return false;
		}
	}

	public bool haveStaff(string _key)
	{
		int result = PlayerPrefs.GetInt (Game.getHeroId() + _key, 0);

		if (result == 1) {

			return true;

		} else {

			return false;
		}
	}

	public void setInitialGold()
	{
		// The saved flag keeps the gold grant to once for as long as PlayerPrefs data survives.
		if (getIntValue (KEY_INITIAL_GOLD) == 1) {
			
			return;
		}

		saveIntValue (KEY_INITIAL_GOLD, 1);
		saveGold (GeneralData.INITIAL_GOLD);// Data from Server, set in DataSC.cs

		MainMenuManager.Ins.setGoldLabel ();
	}

	public bool isTutoActive()
	{
		// A missing key reads as 0, so the tutorial counts as active until a nonzero value is
		// saved.
		if (getIntValue (KEY_TUTO_ACTIVE) == 0) {
			
			return true;

		} else {

			return false;
		}
	}
}
