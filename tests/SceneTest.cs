using System;
using System.IO;
using UnityEngine;
using Xunit;

// The singletons, PlayerPrefs and Game are static: one test at a time, each on a fresh scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
	/// <summary>
	/// xUnit makes a new instance for each test, so this resets every static before each one; a
	/// static left out here carries over from the last test.
	/// </summary>
	protected SceneTest()
	{
		Engine.Clear();
		PlayerPrefs.DeleteAll();
		LocalizationManager.Ins = null;
		CloudConnectorCore.responseCallback = null;
		DataSC.serverDataLoaded = false;
		GeneralData.setGeneralDataLocal();
		Game.c_Level = 1;
		Game.c_Base = 1;
		Game.c_Hero = 1;
		Game.state = 1;
		Time.timeScale = 1;
		Scene.Build();
		Engine.Frame();
	}

	// What the game and the stand-ins print while act runs
	protected static string Logged(Action act)
	{
		// Restored in finally, so a failing act does not leave later output captured.
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try {
			act();
		} finally {
			Console.SetOut(console);
		}
		return log.ToString();
	}

	protected static void Play(int hero)
	{
		Game.c_Hero = hero;
		DataSC.GetData(false);
		Engine.Frame();
	}

	protected static void English()
	{
		LocalizationManager.Ins.LoadLocalizedText(LocKeys.SC_LOC_EN);
		Engine.Frame();
	}
}
