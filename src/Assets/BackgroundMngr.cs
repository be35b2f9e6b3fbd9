/*
 * Runs the level transition. nextLevel advances the shared level counter, and past MAX_LEVEL it
 * wraps to MIN_LEVEL and shows the game-complete image instead of transitioning. Otherwise a
 * full-screen panel fades in, and once it is opaque the flow either resets the level straight away
 * when base jump is active or shows the upgrades menu. levelFadeOut rebuilds level state behind
 * the panel and starts the fade back out, and levelLoadEnd runs when that tween completes.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class BackgroundMngr : MonoBehaviour
{
	public static BackgroundMngr Ins;

	public List<GameObject> backgroundList;

	public CanvasGroup fadePanel;
	/// <summary>
	/// Used for both the fade in and the fade out, so a full transition spends one second in
	/// tweens.
	/// </summary>
	float fadeTime = 0.5f;

	void Awake ()
	{
		Ins = this;
	}
		
	public void nextLevel()
	{
		Game.c_Level ++;

		if(Game.c_Level > Game.MAX_LEVEL)
		{
			Game.c_Level = Game.MIN_LEVEL;
			GameComplete_M.Ins.showGameCompleteImage ();
		}
		else
		{
			levelFadeIn();	
		}
	}

	public void levelFadeIn()
	{
		TutorialManager.Ins.endSsTutorial ();

		fadePanel.gameObject.SetActive (true);
		// Alpha is reset before tweening so the fade always starts from fully transparent,
		// whatever state an earlier fade left.
		fadePanel.alpha = 0.0f;

		fadePanel.DOFade (1.0f, fadeTime).OnComplete (onFadeInComplete);
	}

	public void onFadeInComplete()
	{
		if (SpellBaseJump.Ins.baseJumpActivated) {
			
			levelFadeOut ();
		} else{
			
			UpgradesMngr.Ins.showUpgradesMenu ();
		}
	}

	public void levelFadeOut()
	{
		// Every background is hidden first so that activateBackground leaves exactly one visible.
		hideAllElements ();

		CardsManager.Ins.cleanCardSpeel ();
		LevelManager.Ins.enemyCount = 0;
		UxManager.Ins.dangerLabelCounter = 0;

		LevelManager.Ins.setUpSpellData ();
		EnemyPool.Ins.setPoolByLevel ();
		CardsManager.Ins.cCard.flipCard ();

		activateBackground ();

		BaseManager.Ins.setUpRingImage (Game.c_Base - 1); 

		// The tween only starts here; the lines below run at once, in the same frame, not after
		// the fade.
		fadePanel.DOFade (0.0f, fadeTime).OnComplete(levelLoadEnd);

		if (SSManager.Ins.isActive () || LevelManager.Ins.isDecreasingSS) {
			
			LevelManager.Ins.timeSliderTween.Kill (false);
			LevelManager.Ins.cancelSS ();
			SSManager.Ins.deactivateSS ();
		}

		UxManager.Ins.resetLabels ();
	}

	public void  levelLoadEnd()
	{
		fadePanel.alpha = 0.0f;
		fadePanel.gameObject.SetActive (false);

		UxManager.Ins.activateNewBaseLabel ();

		SpellBaseJump.Ins.increaseCounter (Game.c_Level);
	}


	public void activateBackground ()
	{
		// c_Level is 1-based, so level 1 uses element 0; the list needs an entry for every level
		// nextLevel can reach.
		backgroundList [Game.c_Level - 1].SetActive (true);
	}

	public void hideAllElements()
	{
		for (int i = 0; i < backgroundList.Count; i++) {
		
			backgroundList [i].SetActive (false);
		}
	}
}
