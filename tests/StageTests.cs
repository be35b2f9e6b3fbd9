/*
 * Tests the base layout and spell dots, the move from one stage to the next through the fade and
 * the upgrades menu, the base-jump and last-stage cases, and the boss call. PlayAndGrowTheBase
 * starts play as hero 1, marks the base as changed and sets base 2, which the stage-change checks
 * rely on.
 */
using System.Linq;
using DG.Tweening;
using UnityEngine;
using Xunit;

public class StageTests : SceneTest
{
	BaseManager bases => BaseManager.Ins;

	// By a stage's end play has grown the base
	void PlayAndGrowTheBase()
	{
		Play(1);
		bases.baseChanged = true;
		bases.setBase(2);
	}

	[Fact]
	public void SetBaseLaysOutItsVerticesRingFlamesDotsAndCard()
	{
		Play(2);
		// For hero 2, base 3 gives a base value of 6: six vertex buttons are active, the seventh
		// stays hidden, and each button and dot sits at its position from vertexPosList[2].
		bases.setBase(3);

		Assert.Equal(6, Game.c_Base_value);
		Assert.Equal(6, bases.vertexButtonList.Count(b => b.activeSelf));
		Assert.False(bases.vertexButtonList[6].activeSelf);
		Vector3 fifth = bases.vertexPosList[2].getPosition(5);
		Assert.Equal(fifth, bases.vertexButtonList[5].transform.position);
		// The flame takes the vertex's x and y with z fixed at -7.
		Assert.Equal(new Vector3(fifth.x, fifth.y, -7.0f), bases.flameList[5].position);
		Assert.Equal("ring_Mage_3", bases.RingImg.sprite.name);
		Assert.Equal("card_base_3", CardsManager.Ins.cCard.cardImg.sprite.name);
		Assert.Equal(6, bases.getSpellDotList().Count);
		Assert.Equal(fifth, bases.getSpellDotList()[5].transform.position);
	}

	[Fact]
	public void SpellDotsShowHidePauseAndComeBackAFrameAfterAnError()
	{
		Play(1);
		bases.showSpellDots();
		GameObject dot = bases.getSpellDotList()[3];
		Assert.Equal(4, bases.getSpellDotList().Count(d => d.activeSelf));
		Assert.Equal(bases.colorAlphaFull, dot.GetComponent<SpriteRenderer>().color);
		Assert.Equal("Witch", dot.GetComponent<Animator>().state);

		bases.pauseSpellDotsAnim();
		Assert.Equal(0.0f, dot.GetComponent<Animator>().speed);
		bases.unpauseSpellDotsAnim();
		Assert.Equal(1.0f, dot.GetComponent<Animator>().speed);

		bases.hideSpellDots();
		// Showing a chosen pair leaves exactly two dots active, and dot 3 then has the medium
		// alpha instead of the full one.
		bases.showSpellDots(new[] { 2, 4 });
		Assert.Equal(2, bases.getSpellDotList().Count(d => d.activeSelf));
		Assert.Equal(bases.colorAlphaMedium, dot.GetComponent<SpriteRenderer>().color);

		bases.hideSpellDots();
		// After an error the dots stay hidden until the next frame brings them back.
		bases.spellDotsAfterError();
		Assert.False(dot.activeSelf);
		Engine.Frame();
		Assert.True(dot.activeSelf);
	}

	[Fact]
	public void NoSpellDotsWhileTheSuperSpellIsActive()
	{
		Play(1);
		// With the super spell active, neither form of showSpellDots activates any dot.
		SSManager.Ins.ssActive = true;
		bases.showSpellDots();
		bases.showSpellDots(new[] { 1 });
		Assert.DoesNotContain(bases.getSpellDotList(), d => d.activeSelf);
	}

	[Fact]
	public void PassingAStageFadesToTheUpgradesMenuThenIntoTheNextStage()
	{
		PlayAndGrowTheBase();
		bool faceUp = CardsManager.Ins.cCard.faceUp;

		// nextLevel raises c_Level at once and shows the fade panel. The upgrades menu opens only
		// after a frame, when the panel is fully opaque.
		BackgroundMngr.Ins.nextLevel();
		Assert.Equal(2, Game.c_Level);
		Assert.True(BackgroundMngr.Ins.fadePanel.gameObject.activeSelf);
		Assert.False(UpgradesMngr.Ins.upgradesMenu.activeSelf);
		Engine.Frame();
		Assert.Equal(1.0f, BackgroundMngr.Ins.fadePanel.alpha);
		Assert.True(UpgradesMngr.Ins.upgradesMenu.activeSelf);

		// levelFadeOut sets up level 2 straight away: the second background, the base-2 ring, the
		// hero's spell time and the enemy hitpoints, and it turns the card. A frame later the
		// panel is gone, the new-base label shows and the stage-2 jump counter reads 1.
		BackgroundMngr.Ins.levelFadeOut();
		Assert.Equal(new[] { false, true, false, false }, BackgroundMngr.Ins.backgroundList.Select(b => b.activeSelf));
		Assert.Equal("ring_Witch_2", bases.RingImg.sprite.name);
		Assert.Equal(LevelManager.Ins.heroDataList[1][2], LevelManager.Ins.spellTime);
		Assert.Equal(4, EnemyPool.Ins.enemyList[2].hitpoints);
		Assert.Equal(0, EnemyPool.Ins.enemyList[4].hitpoints);
		Assert.NotEqual(faceUp, CardsManager.Ins.cCard.faceUp);
		Engine.Frame();
		Assert.False(BackgroundMngr.Ins.fadePanel.gameObject.activeSelf);
		Assert.True(UxManager.Ins.newBaseLabel.activeSelf);
		Assert.Equal(1, DataManager.Ins.getIntValue(DataManager.STAGE_JUMP_2));
	}

	[Fact]
	public void ABaseJumpSkipsTheUpgradesMenu()
	{
		Play(1);
		// With baseJumpActivated, the frame after nextLevel goes straight to the next background
		// without the upgrades menu, and the ring stays on base 1.
		SpellBaseJump.Ins.baseJumpActivated = true;
		BackgroundMngr.Ins.nextLevel();
		Engine.Frame();
		Assert.False(UpgradesMngr.Ins.upgradesMenu.activeSelf);
		Assert.True(BackgroundMngr.Ins.backgroundList[1].activeSelf);
		Assert.Equal("ring_Witch_1", bases.RingImg.sprite.name);
	}

	[Fact]
	public void PassingTheLastStageShowsTheGameCompleteImage()
	{
		Play(1);
		// From MAX_LEVEL, nextLevel wraps round to MIN_LEVEL and shows the game-complete image
		// with no fade panel.
		Game.c_Level = Game.MAX_LEVEL;
		BackgroundMngr.Ins.nextLevel();
		Assert.Equal(Game.MIN_LEVEL, Game.c_Level);
		Assert.True(GameComplete_M.Ins.gameCompleteImage.activeSelf);
		Assert.False(BackgroundMngr.Ins.fadePanel.gameObject.activeSelf);
	}

	[Fact]
	public void ANewStageCancelsTheSuperSpellAndKillsItsTween()
	{
		PlayAndGrowTheBase();
		bool sliderEnded = false;
		SSManager.Ins.ssActive = true;
		LevelManager.Ins.isDecreasingSS = true;
		// This slider tween would set sliderEnded when it completes. Because the stage change
		// kills it, the flag is still false after the frame steps the tweens.
		LevelManager.Ins.timeSliderTween = DOTween.To(() => 1.0f, x => { }, 0.0f, 5.0f).OnComplete(() => sliderEnded = true);

		BackgroundMngr.Ins.levelFadeOut();
		Engine.Frame();
		Assert.False(SSManager.Ins.isActive());
		Assert.False(LevelManager.Ins.isDecreasingSS);
		Assert.False(sliderEnded);
	}

	[Fact]
	public void TheStagesBossComesWithItsData()
	{
		Play(1);
		Game.c_Level = 3;
		bool faceUp = CardsManager.Ins.cCard.faceUp;
		// At level 3 the Death boss is called, not the Wolf. It comes with 40 hitpoints, 200 score
		// and 20 gold, becomes the current enemy at its fight position, and the card turns.
		BossManager.Ins.callBoss();

		Character death = BossManager.Ins.bossDeath;
		Assert.True(death.gameObject.activeSelf);
		Assert.False(BossManager.Ins.bossWolf.gameObject.activeSelf);
		Assert.Equal(new[] { 40, 200, 20 }, new[] { death.hitpoints, death.score, death.gold });
		Assert.Same(death, LevelManager.Ins.currentEnemy);
		Assert.Equal(death.fightPosition, death.transform.position);
		Assert.NotEqual(faceUp, CardsManager.Ins.cCard.faceUp);
	}
}
