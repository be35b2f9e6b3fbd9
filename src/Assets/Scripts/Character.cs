/*
 * setData stores hitpoints, score and gold from one data row, and moveToFight places the character
 * at fightPosition.
 */
using UnityEngine;

public class Character : MonoBehaviour
{
	public int dataId;
	public int level;
	public Vector3 fightPosition;

	public int hitpoints;
	public int score;
	public int gold;

	public void setData(int _hitpoints, int _score, int _gold)
	{
		hitpoints = _hitpoints;
		score = _score;
		gold = _gold;
	}

	public void moveToFight()
	{
		transform.position = fightPosition;
	}
}
