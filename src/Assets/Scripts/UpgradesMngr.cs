/*
 * Shows the upgrades menu by activating its object, reached through Ins.
 */
using UnityEngine;

public class UpgradesMngr : MonoBehaviour
{
	public static UpgradesMngr Ins;

	public GameObject upgradesMenu;

	void Awake()
	{
		Ins = this;
	}

	public void showUpgradesMenu()
	{
		upgradesMenu.SetActive (true);
	}
}
