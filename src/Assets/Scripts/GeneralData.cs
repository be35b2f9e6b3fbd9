// Tuning values: from the sheet server (DataSC.ParseData), else the local ones below
public static class GeneralData
{
	public static int chestAppearRate;
	public static int chestCoinstoGive;
	public static int COIN_DROP_RATE;
	public static int COINS_TO_REVIVE;
	public static int INITIAL_GOLD;
	public static int BASE_JUMP_UNLOCK;
	public static int MONSTERS_TO_KILL;
	public static int LUCK_MODIFIER;

	public static int SS_MODIFIER;
	public static int SPELL_TIME_MODIFIER;
	public static int STAFF_SS_AMOUNT;
	public static int STAFF_POWER_RANDOM;
	public static int STAFF_LUCK_MODIFIER;
	public static int DECREASE_TIME_MODIFIER;

	/// <summary>
	/// setGeneralDataLocal does not touch these four, so they keep their initializers unless other
	/// code assigns them.
	/// </summary>
	public static int IAP_BIG_BAG = 5000;
	public static int IAP_MEDIUM_BAG = 2000;
	public static int IAP_SMALL_BAG = 500;
	public static int PROMO_COINS_TO_GIVE = 1000;

	/// <summary>
	/// The static constructor runs before the first use of any member, so every tuning value holds
	/// its local number from the start.
	/// </summary>
	static GeneralData()
	{
		setGeneralDataLocal ();
	}

	/// <summary>
	/// Can be called again to put every tuning value above back to its local number, for example
	/// COIN_DROP_RATE back to 30.
	/// </summary>
	public static void setGeneralDataLocal()
	{
		chestAppearRate = 10;
		chestCoinstoGive = 50;
		COIN_DROP_RATE = 30;
		COINS_TO_REVIVE = 100;
		INITIAL_GOLD = 100;
		BASE_JUMP_UNLOCK = 3;
		MONSTERS_TO_KILL = 10;
		LUCK_MODIFIER = 5;

		SS_MODIFIER = 2;
		SPELL_TIME_MODIFIER = 1;
		STAFF_SS_AMOUNT = 3;
		STAFF_POWER_RANDOM = 20;
		STAFF_LUCK_MODIFIER = 10;
		DECREASE_TIME_MODIFIER = 1;
	}
}
