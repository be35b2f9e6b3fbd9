// The engine's part: builds the scene as the editor would (one object per game class, its fields
// filled), runs frames, presses what a player presses in a first game and prints what the screen shows.
// Usage: dotnet run --project example -- [hero 1..4]
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;

/// <summary>
/// Builds the whole scene in code and prints it. Objects made through Obj join screen. Manager
/// objects do not, so Show lists only what a player could see, including the objects Fill hangs on
/// a manager.
/// </summary>
public static class Scene
{
	// What can be seen: every object but the managers
	public static List<GameObject> screen = new List<GameObject>();
	/// <summary>
	/// The labels line printed by the last Show. When the labels have not changed, the next Show
	/// prints "labels: as before" instead of repeating them.
	/// </summary>
	static string lastLabels;

	/// <summary>
	/// An object made inactive stays in screen, but Show skips it until something calls
	/// SetActive(true) on it.
	/// </summary>
	static GameObject Obj(string name, bool active = true)
	{
		GameObject go = new GameObject(name);
		go.SetActive(active);
		screen.Add(go);
		return go;
	}

	static T Add<T>(string name, bool active = true) where T : Component, new()
	{
		// A screen object carrying one component of type T, with that component's engine-typed
		// fields filled.
		return Fill(Obj(name, active).AddComponent<T>());
	}

	static T Manager<T>() where T : Component, new()
	{
		// The manager's object comes from new GameObject rather than Obj, so it never joins
		// screen. AddComponent calls Awake, which sets the class's Ins, before Fill runs, so Awake
		// sees the fields still null.
		return Fill(new GameObject(typeof(T).Name).AddComponent<T>());
	}

	// Fills each empty field of an engine type as the editor would: a menu or label object
	// (hidden), a renderer, a font, a material, a clip.
	static T Fill<T>(T c) where T : Component
	{
		// Only public instance fields are looked at; private and static ones are left as they are.
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
			Type t = f.FieldType;
			// A field that already holds a value is skipped, and so is any field whose type is not
			// declared in GameObject's assembly (int, string, List or a game class). Struct fields
			// such as Vector3 box to a non-null value, so they are skipped too.
			if (f.GetValue(c) != null || t.Assembly != typeof(GameObject).Assembly) {
				continue;
			}
			if (t == typeof(GameObject)) {
				// A GameObject field gets its own hidden object named after the field. For
				// example, mainMenu is filled this way, and Build later shows it by hand.
				f.SetValue(c, Obj(f.Name, false));
			} else if (typeof(Component).IsAssignableFrom(t)) {
				// A component field gets a new visible object named after the field, carrying that
				// component. The generic AddComponent is called by reflection because t is only
				// known at run time.
				f.SetValue(c, typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(t).Invoke(Obj(f.Name), null));
			} else if (typeof(UnityEngine.Object).IsAssignableFrom(t)) {
				// Other engine objects (Sprite, Material, AudioClip) are created bare and named
				// after the field, so a clip's name is what the sound log prints.
				UnityEngine.Object o = (UnityEngine.Object)Activator.CreateInstance(t);
				o.name = f.Name;
				f.SetValue(c, o);
			}
		}
		return c;
	}

	static List<T> Many<T>(int count, Func<int, T> make)
	{
		// make is called with 1..count, not 0..count-1; Many(3, f) gives [f(1), f(2), f(3)].
		return Enumerable.Range(1, count).Select(make).ToList();
	}

	static List<Sprite> Sprites(string name, int count)
	{
		// Sprites("ring_", 5) gives sprites named ring_1 to ring_5.
		return Many(count, i => new Sprite { name = name + i });
	}

	static Character Enemy(string name, int dataId, int level)
	{
		// Enemies start hidden. dataId is the row of enemy data they read, and level is the stage
		// that EnemyPool.setPoolByLevel compares with Game.c_Level.
		Character c = Add<Character>(name, false);
		c.dataId = dataId;
		c.level = level;
		c.fightPosition = new Vector3(0, 1, 0);
		return c;
	}

	public static void Build()
	{
		// Order matters: each manager's Ins is set as it is added, and later lines reach earlier
		// managers through Ins, for example MainMenuManager.Ins.
		screen.Clear();
		Manager<AchievementManager>();
		Manager<Analytics_M>();
		Manager<DataSC>();
		Manager<DataManager>();
		Manager<Defence_M>();
		Manager<SSManager>();
		Manager<SpellBaseJump>();
		Manager<LootManager>();
		Manager<UnlockablesManager>();
		Manager<GooglePlay>();
		Manager<BestScore>();
		Manager<CharacterSelection>();
		Manager<LocalizationManager>();
		Manager<UxManager>();
		Manager<UpgradesMngr>();
		Manager<TutorialManager>();
		Manager<GameComplete_M>();
		Manager<PromoPopup>();
		Manager<SoundFX>();
		// Fill made mainMenu hidden, and the game opens on it, so it is shown here.
		Manager<MainMenuManager>().mainMenu.SetActive(true);
		MainMenuManager.Ins.goldCounterSprite.gameObject.SetActive(false);

		LevelManager level = Manager<LevelManager>();
		// One Hero per id, in the same order as Game's ids, so LevelManager.CurrentHero
		// (heroList[c_Hero - 1]) matches Game.getHeroId.
		level.heroList = new[] { "Witch", "Mage", "Racoon", "WhiteWitch" }.Select(id => {
			Hero h = Manager<Hero>();
			h.mHeroElements = new HeroElements { ringImageList = Sprites("ring_" + id + "_", 5) };
			return h;
		}).ToList();

		// A base of n vertices: a regular polygon
		BaseManager bases = Manager<BaseManager>();
		// Base b (1..5) gets b + 3 vertices on a circle of radius 2, rounded to two decimals. For
		// b = 1, i runs 1..4 with angles π/2, π, 3π/2 and 2π, giving (2,0), (0,-2), (-2,0) and
		// (0,2).
		bases.vertexPosList = Many(5, b => {
			VertexPositions v = Manager<VertexPositions>();
			v.positions = Many(b + 3, i => {
				double angle = 2 * Math.PI * i / (b + 3);
				return new Vector3((float)Math.Round(2 * Math.Sin(angle), 2), (float)Math.Round(2 * Math.Cos(angle), 2), 0);
			});
			return v;
		});
		// Eight of each, the vertex count of the largest base (b = 5).
		bases.vertexButtonList = Many(8, i => Obj("vertex_button_" + i, false));
		bases.flameList = Many(8, i => Obj("flame_" + i).transform);
		bases.spellDotsList = Many(8, i => {
			GameObject dot = Obj("spell_dot_" + i, false);
			dot.AddComponent<SpriteRenderer>();
			dot.AddComponent<Animator>();
			return dot.transform;
		});
		bases.ringImageList = Sprites("ring_", 5);
		bases.colorAlphaFull = new Color(1, 1, 1, 1);
		bases.colorAlphaMedium = new Color(1, 1, 1, 0.5f);

		CardsManager cards = Manager<CardsManager>();
		cards.cCard = Add<Card>("card");
		cards.cardImageList = Sprites("card_base_", 5);

		EnemyPool pool = Manager<EnemyPool>();
		// Enemies 1..8 get dataId 0..7 and level (i + 1) / 2, so there are two per stage: i = 1, 2
		// give stage 1, and i = 7, 8 give stage 4.
		pool.enemyList = Many(8, i => Enemy("enemy_" + i, i - 1, (i + 1) / 2));
		BossManager boss = Manager<BossManager>();
		// The bosses take data rows 8 to 11, after the eight enemies, one boss for each stage 1 to
		// 4.
		boss.bossWolf = Enemy("boss_wolf", 8, 1);
		boss.bossMummy = Enemy("boss_mummy", 9, 2);
		boss.bossDeath = Enemy("boss_death", 10, 3);
		boss.bossDragon = Enemy("boss_dragon", 11, 4);

		BackgroundMngr backgrounds = Manager<BackgroundMngr>();
		backgrounds.backgroundList = Many(4, i => Obj("background_stage_" + i, false));
		// Fill made the fade panel's object visible, as it does for every component field, so it
		// is hidden by hand.
		backgrounds.fadePanel.gameObject.SetActive(false);

		LocalizationLabels labels = Manager<LocalizationLabels>();
		labels.labelListA = new List<TextMeshProUGUI> { labels.howToPlay, labels.story, labels.moreGames, labels.translationsTitle };
		labels.labelListB = new List<TextMeshProUGUI> { labels.score, labels.best, labels.share, labels.continueTitle, labels.watchAdToCoins, labels.restoreP, labels.goldSetNotif, labels.loading };

		IAP_M iap = Manager<IAP_M>();
		iap.iapButtons = new[] { LocKeys.U_DOUBLE_COINS, LocKeys.U_REMOVE_ADS, LocKeys.U_DOUBLE_AND_REMOVE, LocKeys.U_FULL_SILVER, LocKeys.U_FULL_GOLD }.Select(key => {
			IAP_Bttn b = Manager<IAP_Bttn>();
			b.textKey = key;
			return b;
		}).ToList();
	}

	/// <summary>
	/// Prints the game state first. Then it prints the active objects of screen that are not
	/// labels, adding the sprite name in brackets when they have one. Last come all labels with
	/// text, whether or not their object is active.
	/// </summary>
	public static void Show(string step)
	{
		Console.WriteLine("== " + step);
		Console.WriteLine("stage " + Game.c_Level + ", base " + Game.c_Base + " (" + Game.c_Base_value + " vertices), state " + Game.state + ", time scale " + Time.timeScale);
		Console.WriteLine("shown: " + string.Join(", ", screen.Where(g => g.activeSelf && g.GetComponent<TextMeshProUGUI>() == null).Select(g => {
			SpriteRenderer r = g.GetComponent<SpriteRenderer>();
			return g.name + (r != null && r.sprite != null ? "[" + r.sprite.name + "]" : "");
		})));
		string labels = "labels: " + string.Join(" | ", screen.Select(g => g.GetComponent<TextMeshProUGUI>()).Where(l => l != null && l.text != "").Select(l => l.name + ": " + l.text));
		Console.WriteLine(labels == lastLabels ? "labels: as before" : labels);
		lastLabels = labels;
	}
}

public static class Program
{
	public static void Main(string[] args)
	{
		// The hero is numbered 1..4 as in Game's ids. A non-number makes int.Parse throw, and a
		// number outside that range makes getHeroId index out of range.
		int hero = args.Length > 0 ? int.Parse(args[0]) : 1;

		Scene.Build();
		// This first frame runs Start on every active behaviour, then the due Invokes, Update,
		// tweens and coroutines.
		Engine.Frame();
		Scene.Show("Start");

		DataManager.Ins.saveIntValue(DataManager.KEY_LANG_ITER, 0);
		LocalizationManager.Ins.LoadLocalizedText(LocKeys.SC_LOC_EN);
		Engine.Frame();
		Scene.Show("English");

		Game.c_Hero = hero;
		CharacterSelection.Ins.setDifficultyLabel();
		Scene.Show("Hero " + Game.getHeroId());

		DataSC.GetData(false);
		Engine.Frame();
		Scene.Show("Play");

		// Stage 1 is played: a spell drawn, the base grows, the boss comes
		BaseManager.Ins.showSpellDots(new[] { 1, 3 });
		BaseManager.Ins.baseChanged = true;
		BaseManager.Ins.setBase(2);
		BossManager.Ins.callBoss();
		LevelManager.Ins.mScore = 250;
		Scene.Show("Boss");
		Analytics_M.Ins.reportStageClear();
		BestScore.Ins.checkBestScore();
		BackgroundMngr.Ins.nextLevel();
		Engine.Frame();
		Scene.Show("Stage passed");

		// The upgrades menu's Continue
		UpgradesMngr.Ins.upgradesMenu.SetActive(false);
		BackgroundMngr.Ins.levelFadeOut();
		// Runs the fade's tweens and Invokes so the next stage is laid out before it is printed.
		Engine.Frame();
		Scene.Show("Stage 2");

		IAP_M.Ins.openMenuFromGame();
		// A frame after each menu call lets its tweens and Invokes finish before Show prints.
		Engine.Frame();
		Scene.Show("Store");
		IAP_M.Ins.BuyIAP(3);
		IAP_M.Ins.closeMenu();
		Engine.Frame();
		Scene.Show("Store closed");
	}
}
