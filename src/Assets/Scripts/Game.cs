/// <summary>
/// Game state shared as static fields: stage, base and its vertex count, menu or play, and hero
/// number. The hero number is 1-based, so c_Hero 2 gives "Mage" from getHeroId.
/// </summary>
public static class Game
{
	public static int MIN_LEVEL = 1;
	public static int MAX_LEVEL = 4;

	public static int c_Level = 1;
	public static int c_Base = 1;
	public static int c_Base_value = 4;
	public static int c_Hero = 1;

	// 1 in a menu, 2 playing
	public static int state = 1;

	static string[] heroIds = { "Witch", "Mage", "Racoon", "WhiteWitch" };

	public static bool isInMenus()
	{
		return state == 1;
	}

	public static string getHeroId()
	{
		return heroIds [c_Hero - 1];
	}
}
