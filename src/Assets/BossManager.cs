/*
 * Picks the boss for the current level and starts the fight. callBoss fills the boss's hit points,
 * score and gold from the EnemyPool row at its dataId, makes it LevelManager's current enemy,
 * activates it and sends it into battle.
 */
using UnityEngine;

public class BossManager : MonoBehaviour
{
	public static BossManager Ins;

	[Header("Bosses")]
	public Character bossWolf;
	public Character bossMummy;
	public Character bossDeath;
	public Character bossDragon;

	Character currentBoss;

	public bool isBossActive;
	public bool isBossDefeated;

	void Awake ()
	{
		Ins = this;
	}

	void Update () 
	{
		
	}

	public void callBoss()
	{
		setBossByLevel ();

		isBossActive = true;

		int _dataId = currentBoss.dataId;
		// The row's order is hit points, score, gold, and each row must hold all three.
		currentBoss.setData (EnemyPool.Ins.enemyDataList [_dataId] [0],
			EnemyPool.Ins.enemyDataList [_dataId] [1], 
			EnemyPool.Ins.enemyDataList [_dataId] [2]); 

		LevelManager.Ins.currentEnemy = currentBoss;

		currentBoss.gameObject.SetActive (true);
		currentBoss.moveToFight ();

		CardsManager.Ins.cCard.flipCard ();
	}

	public void setBossByLevel()
	{
		// Levels outside 1 to 4 keep whichever boss was chosen last.
		switch (Game.c_Level)
		{
			case 1:
				currentBoss = bossWolf;
				break;
			case 2:
				currentBoss = bossMummy;
				break;
			case 3:
				currentBoss = bossDeath;
				break;
			case 4:
				currentBoss = bossDragon;
				break;
		}
	}
}
