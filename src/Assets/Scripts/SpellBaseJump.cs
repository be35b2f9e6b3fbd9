/*
 * Counts in saved data how many times each of stages 2 to 5 is reached, and holds a flag that
 * marks a base jump. Awake registers the instance as Ins.
 */
using UnityEngine;

public class SpellBaseJump : MonoBehaviour
{
	public static SpellBaseJump Ins;

	public bool baseJumpActivated;

	void Awake()
	{
		Ins = this;
	}

	// Counts each time a stage is reached
	public void increaseCounter(int _level)
	{
		string _key;

		switch (_level)
		{
			case 2:
				_key = DataManager.STAGE_JUMP_2;
				break;
			case 3:
				_key = DataManager.STAGE_JUMP_3;
				break;
			case 4:
				_key = DataManager.STAGE_JUMP_4;
				break;
			case 5:
				_key = DataManager.STAGE_JUMP_5;
				break;
			// Any other level returns before saving, so stage 1 is never counted.
			default:
				return;
		}

		// Reads the stored count, adds one and saves it back under the same key.
		DataManager.Ins.saveIntValue (_key, DataManager.Ins.getIntValue (_key) + 1);
	}
}
