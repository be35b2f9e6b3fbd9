/*
 * Gathers static string constants, read without any instance: the JSON file name of each
 * language's table and the keys looked up in those tables through
 * LocalizationManager.GetLocalizedValue. A key that is absent from the loaded table returns the
 * manager's not-found text instead of raising an error, so a mismatch here shows up as wrong text
 * on screen. The class holds no behavior of its own.
 */
using UnityEngine;

public class LocKeys : MonoBehaviour {
	
	//en
	//Files
	public static string TEST = string.Empty;
	/// <summary>
	/// These names are passed to LocalizationManager.LoadLocalizedText, which builds a jar:file URL
	/// ending in "!/assets/" plus the name. Each file must therefore be packaged where that path
	/// finds it inside the Android build.
	/// </summary>
	public static string SC_LOC_EN = "SC_Loc_en.json";
	public static string SC_LOC_ES = "SC_Loc_es.json";
	public static string SC_LOC_PO = "SC_Loc_po.json";
	public static string SC_LOC_FR = "SC_Loc_fr.json";
	public static string SC_LOC_DE = "SC_Loc_de.json";
	public static string SC_LOC_CS = "SC_Loc_cs.json";
	public static string SC_LOC_CT = "SC_Loc_ct.json";

	//Keys
	public static string LOADING = "Loading";
	/// <summary>
	/// Each value must match a key field in the JSON items exactly, including case and spaces; for
	/// example, TITLE_IAP_POPUP looks up the item whose key is "IAP Menu title".
	/// </summary>
	public static string YES = "Yes";
	public static string NO = "No";
	public static string LATER = "Later";
	public static string START_ON_2 = "Start on Stage 2";
	public static string START_ON_3 = "Start on Stage 3";
	public static string START_ON_4 = "Start on Stage 4";
	public static string START_ON_5 = "Start on Stage 5";
	public static string STORY_DIALOG_1_A = "Story Line 1";
	public static string STORY_DIALOG_1_B = "Story Line 2";
	public static string STORY_DIALOG_2 = "Story Line 3";
	public static string STORY_DIALOG_3_A = "Story Line 4";
	public static string STORY_DIALOG_3_B = "Story Line 5";
	public static string STORY_DIALOG_4_A = "Story Line 6";
	public static string STORY_DIALOG_4_B = "Story Line 7";
	public static string STORY_DIALOG_5 = "Story Line 8";
	public static string STORY_DIALOG_6 = "Story Line 9";
	public static string STORY_DIALOG_7 = "Story Line 10";
	public static string STORY_DIALOG_8 = "Story Line 11";
	public static string STORY_DIALOG_9 = "Story Line 12";
	public static string CONTINUE = "Continue";
	public static string SCORE = "Score";
	public static string BEST = "Best";
	public static string SHARE = "Share";
	public static string WATCH_ADD_TO_COINS = "Watch Ad to receive coins";
	public static string RESTORE_PURCHASES = "Restore purchases";
	public static string GOLD_SET_NOTIF = "GoldSetNotif";
	public static string UPGRADES_POPUP = "Upgrades Popup";
	public static string COINS_IAP_POPUP = "IAP Coins title";
	public static string TITLE_IAP_POPUP = "IAP Menu title";
	public static string TRANSLATIONS_TITLE = "Translations";
	public static string SKIP = "Skip";
	public static string GOOGLE_CONNECTION_TITLE = "GoogleConnectionTitle";
	public static string RATE_POPUP_TITLE = "RatePopupTitle";
	public static string HOW_TO_PLAY = "How to play";
	public static string STORY_TITLE = "Story";
	public static string MORE_GAMES = "More games";
	//Popup keys
	public static string U_FULL_SILVER  = "Caster Full Silver Set";
	/// <summary>
	/// Popup and shop entries, like every other constant here, are only lookup keys; the names the
	/// player sees come from whichever language table is loaded.
	/// </summary>
	public static string U_SILVER_HAT  = "Silver Hat";
	public static string U_SILVER_ROBE = "Silver Robe";
	public static string U_SILVER_SHIRT = "Silver Shirt";
	public static string U_SILVER_STAFF = "Silver Staff";
	public static string U_FULL_GOLD = "Caster Full Gold Set";
	public static string U_GOLD_HAT = "Golden Hat";
	public static string U_GOLD_ROBE = "Golden Robe";
	public static string U_GOLD_SHIRT = "Golden Shirt";
	public static string U_GOLD_STAFF = "Golden Staff";
	public static string U_GOLD_SET_AVAILABLE = "Gold Set Available";
	public static string U_FULL_SILVER_DESC = "Full Silver Desc";
	public static string U_FULL_GOLD_DESC = "Full Gold Desc";
	public static string U_DOUBLE_COINS = "Double coin drops";
	public static string U_REMOVE_ADS = "Remove Ads";
	public static string U_DOUBLE_AND_REMOVE = "Remove Ads Double coin";
	public static string UNLOCK_RACOON = "Unlock Rocky";
	public static string UNLOCK_WW = "Unlock Fryda";
	public static string UNLOCK_MAGE = "Unlock Tunak";
	/// <summary>
	/// The difficulty keys come in pairs, a plain key and a Word key for each of easy, hard and
	/// insane. The same table must define both keys of a pair.
	/// </summary>
	public static string DIFFICULTY_EASY = "DifficultyEasy";
	public static string DIFFICULTY_INSANE = "DifficultyInsane";
	public static string DIFFICULTY_HARD = "DifficultyHard";
	public static string DIFFICULTY_EASY_WORD = "DifficultyEasyWord";
	public static string DIFFICULTY_HARD_WORD = "DifficultyHardWord";
	public static string DIFFICULTY_INSANE_WORD = "DifficultyInsaneWord";
	public static string STAFF_LUCK_TITLE = "StaffLuck";
	public static string STAFF_LUCK_DESC = "StaffLuckDesc";
	public static string STAFF_SS_TITLE = "StaffSS";
	public static string STAFF_SS_DESC = "StaffSSDesc";
	public static string STAFF_POWER_TITLE = "StaffPower";
	public static string STAFF_POWER_DESC = "StaffPowerDesc";
	public static string BASE_JUMP_5 = "BaseJump5";
	public static string BASE_JUMP_6 = "BaseJump6";
	public static string BASE_JUMP_7 = "BaseJump7";
	public static string BASE_JUMP_8 = "BaseJump8";
	public static string UPGRADE_PASIVE_LOOT = "UpgradePasiveLoot";
	public static string UPGRADE_PASIVE_GESTURE_TIME = "UpgradePasiveGesTime";
	public static string UPGRADE_PASIVE_SS_TIME = "UpgradePasiveSSTime";
	public static string SHARE_TEXT = "ShareText";
	public static string SHARE_LINK = " https://www.google.com.mx/";
	public static string ANDROID_DIALOG_DESC = "AndroidDialogDesc";
	public static string GAME_COMPLETE_TITLE = "GameCompleteTitle";
	public static string GAME_COMPLETE_DESC = "GameCompleteDesc";
	public static string PROMO_TITLE = "PromoTitle";
}
