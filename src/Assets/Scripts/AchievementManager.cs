/*
 * Holds the string keys for achievements: level clears, story reading, the full silver and gold
 * sets, character unlocks and leaderboards. Other scripts reach it through the static Ins field.
 */
using UnityEngine;

public class AchievementManager : MonoBehaviour {

	public static AchievementManager Ins;

	public static string KEY_LEVEL_CLEAR_1 = "ClearLevel1";
	public static string KEY_LEVEL_CLEAR_2 = "ClearLevel2";
	public static string KEY_LEVEL_CLEAR_3 = "ClearLevel3";
	public static string KEY_LEVEL_CLEAR_4 = "ClearLevel4";

	public static string KEY_STORY_READ = "StoryRead";
	public static string KEY_FULL_SILVER = "FullSilver";
	public static string KEY_FULL_GOLD = "FullGold";

	public static string KEY_UNLOCK_RACOON = "UnlockRacoon";
	public static string KEY_UNLOCK_MAGE = "UnlockMage";
	public static string KEY_UNLOCK_WITCH = "UnlockWitch";

	public static string KEY_LEADERBOARDS = "Leaderboard";

	void Awake(){
		// Ins is set only in Awake, so any script that reads it before this object wakes sees
		// null.
		Ins = this;
	}

}
