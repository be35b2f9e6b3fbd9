/*
 * Holds stage state for the chosen hero. CurrentHero picks heroList[Game.c_Hero - 1], and
 * setUpSpellData reads the heroDataList row for Game.c_Base.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class LevelManager : MonoBehaviour
{
	public static LevelManager Ins;

	[Header ("Heroes")]
	public List<Hero> heroList;

	public List< List<int> > heroDataList;
	public int spellLines;
	public int spellTime;

	public int enemyCount;
	public int mScore;
	public Character currentEnemy;

	public bool isDecreasingSS;
	public Tween timeSliderTween;

	public Hero CurrentHero {
		get { return heroList [Game.c_Hero - 1]; }
	}

	void Awake()
	{
		Ins = this;
	}

	public void setUpSpellData()
	{
		// heroDataList must be filled first; base 1 reads row 0, taking column 1 as spell lines
		// and column 2 as spell time.
		spellLines = heroDataList [Game.c_Base - 1] [1];
		spellTime = heroDataList [Game.c_Base - 1] [2];
	}

	public void cancelSS()
	{
		isDecreasingSS = false;
	}
}
