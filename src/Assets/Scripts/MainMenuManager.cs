/*
 * Drives the main menu and the gold counter. playGame hides the menu, puts Game into play at the
 * first stage, refreshes and shows the gold, then sets up base 1, spell data, the stage's enemies
 * and the background, in that order.
 */
using TMPro;
using UnityEngine;

public class MainMenuManager : MonoBehaviour
{
	public static MainMenuManager Ins;

	public GameObject mainMenu;
	public TextMeshProUGUI goldLabel;
	public SpriteRenderer goldCounterSprite;

	void Awake()
	{
		Ins = this;
	}

	public void setGoldLabel()
	{
		// Reads the saved gold stored under DataManager's gold key.
		setGoldLabel (DataManager.Ins.getIntValue (DataManager.Ins.goldKey));
	}

	public void setGoldLabel(int _amount)
	{
		goldLabel.SetText (_amount.ToString ());
	}

	public void showGold()
	{
		goldCounterSprite.gameObject.SetActive (true);
	}

	// Leaves the main menu and lays out the first stage
	public void playGame()
	{
		mainMenu.SetActive (false);
		Game.state = 2;
		Game.c_Level = Game.MIN_LEVEL;

		setGoldLabel ();
		showGold ();

		BaseManager.Ins.setBase (1);
		LevelManager.Ins.setUpSpellData ();
		// setPoolByLevel reads Game.c_Level, so c_Level is reset to MIN_LEVEL before this call.
		EnemyPool.Ins.setPoolByLevel ();
		BackgroundMngr.Ins.hideAllElements ();
		BackgroundMngr.Ins.activateBackground ();
	}
}
