/*
 * Sends Unity Analytics custom events when a stage is cleared or the story or unlockables screens
 * are chosen. Each report method fires one named event with no parameters. Other scripts reach it
 * through the static Ins field, which Awake sets.
 */
using UnityEngine;
using UnityEngine.Analytics;

public class Analytics_M : MonoBehaviour {

	public static Analytics_M Ins;
	public static string KEY_STAGE_1_CLEAR = "Stage1Clear";
	public static string KEY_STAGE_2_CLEAR = "Stage2Clear";
	public static string KEY_STAGE_3_CLEAR = "Stage3Clear";
	public static string KEY_STAGE_4_CLEAR = "Stage4Clear";
	public static string KEY_STORY_SELECT = "StorySelect";
	public static string KEY_UNLOCKABLES_SELECT = "UnlockablesSelect";

	// Use this for initialization
	void Awake () {
		Ins = this;
	}

	/// <summary>
	/// Chooses the event from the static Game.c_Level, and a level outside 1 to 4 sends nothing;
	/// for example, c_Level 3 sends the Stage3Clear event.
	/// </summary>
	public void reportStageClear(){
		switch (Game.c_Level)
        {
            case 1:
				Analytics.CustomEvent(KEY_STAGE_1_CLEAR);
				break;
			case 2:
				Analytics.CustomEvent(KEY_STAGE_2_CLEAR);
				break;
			case 3:
				Analytics.CustomEvent(KEY_STAGE_3_CLEAR);
				break;
			case 4:
				Analytics.CustomEvent(KEY_STAGE_4_CLEAR);
				break;
		}
	}

	public void reportStorySelect(){
		Analytics.CustomEvent(KEY_STORY_SELECT);
	}

	public void reportUnlockablesSelect(){
		Analytics.CustomEvent(KEY_UNLOCKABLES_SELECT);
	}

}
