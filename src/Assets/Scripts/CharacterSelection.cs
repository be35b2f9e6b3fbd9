/*
 * Shows the current hero's difficulty word. Awake registers the instance as Ins, and
 * setDifficultyLabel looks up a localization key by hero and writes the localized text to the
 * shared difficulty label.
 */
using UnityEngine;

public class CharacterSelection : MonoBehaviour
{
	public static CharacterSelection Ins;

	// Difficulty of each hero, by Game.c_Hero
	string[] difficultyKeys = { LocKeys.DIFFICULTY_EASY_WORD, LocKeys.DIFFICULTY_HARD_WORD, LocKeys.DIFFICULTY_HARD_WORD, LocKeys.DIFFICULTY_INSANE_WORD };

	void Awake()
	{
		Ins = this;
	}

	public void setDifficultyLabel()
	{
		// Game.c_Hero counts from 1, so c_Hero must be 1 to 4: hero 1 reads index 0 (easy) and
		// hero 4 reads index 3 (insane).
		LocalizationLabels.Ins.diffLabel.SetText (LocalizationManager.Ins.GetLocalizedValue (difficultyKeys [Game.c_Hero - 1]));
		LocalizationLabels.Ins.checkDiffLabel ();
	}
}
