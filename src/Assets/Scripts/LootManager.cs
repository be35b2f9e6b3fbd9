/*
 * Holds whether gold is being counted up, reached through Ins.
 */
using UnityEngine;

public class LootManager : MonoBehaviour
{
	public static LootManager Ins;

	public bool isIncrementingGold;

	void Awake()
	{
		Ins = this;
	}
}
