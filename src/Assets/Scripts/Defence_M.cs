/*
 * Holds defence settings as public ints, reached through Ins, which Awake sets.
 */
using UnityEngine;

public class Defence_M : MonoBehaviour
{
	public static Defence_M Ins;

	public int defenceMaxLines;
	public int defenceTime_Base4;
	public int defenceTime_Base5;
	public int defenceTime_Base6;
	public int defenceTime_Base7;
	public int defenceTime_Base8;
	public int tapsToFill;

	void Awake()
	{
		Ins = this;
	}
}
