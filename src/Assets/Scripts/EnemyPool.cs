/*
 * setEnemiesData must store the rows first. setPoolByLevel then gives every enemy whose level
 * equals Game.c_Level the values of row dataId, taking columns 0, 1 and 2 as hitpoints, score and
 * gold.
 */
using System.Collections.Generic;
using UnityEngine;

public class EnemyPool : MonoBehaviour
{
	public static EnemyPool Ins;

	public List<Character> enemyList;
	public List< List<int> > enemyDataList;

	void Awake()
	{
		Ins = this;
	}

	public void setEnemiesData(List< List<int> > _dataList)
	{
		enemyDataList = _dataList;
	}

	public void setPoolByLevel()
	{
		for (int i = 0; i < enemyList.Count; i++) {

			Character _enemy = enemyList [i];

			if (_enemy.level == Game.c_Level) {

				List<int> _data = enemyDataList [_enemy.dataId];
				_enemy.setData (_data [0], _data [1], _data [2]);
			}
		}
	}
}
