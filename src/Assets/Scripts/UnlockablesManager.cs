using UnityEngine;

public class UnlockablesManager : MonoBehaviour
{
	public static UnlockablesManager Ins;

	void Awake()
	{
		Ins = this;
	}

	// The key that DataManager.havePart (_part + _set) reads for the hero
	public void unlockSetPart(int _part, string _set)
	{
		unlockSetPart (_part, _set, Game.getHeroId ());
	}

	public void unlockSetPart(int _part, string _set, string _heroId)
	{
		DataManager.Ins.unlockPart (_heroId + _part + _set);
	}
}
