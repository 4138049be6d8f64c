using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts a scene through the example and drives it with its commands; the statics are shared, so each
/// test begins from the settings that a fresh game has, with its own saved preferences.</summary>
public abstract class Play : IDisposable
{
	protected Play()
	{
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
		showLogo.soundOnOff = 1;
		showLogo.playControl = "acceleration";
		GlobalDefinitions.Difficulty = 0;
		Time.timeScale = 1;
		UnityEngine.Random.seed = 7;
		Input.acceleration = Vector3.zero;
		Common.connected = null;
		EtceteraAndroid.openDialog = null;
		Host.Output.Clear();
		Host.Errors.Clear();
	}

	public void Dispose()
	{
		File.Delete(PlayerPrefs.path);
		Assert.Empty(Host.Errors);
	}

	protected static string Start(string scene = null) { return Commands.Start(scene); }

	protected static string Do(params string[] lines) { return string.Concat(lines.Select(Commands.Run)); }

	/// <summary>Loads the race with the menu's choices and runs through its five-second countdown.</summary>
	protected static void Race(int difficulty = 0, string control = "acceleration")
	{
		GlobalDefinitions.Difficulty = difficulty;
		showLogo.playControl = control;
		Start("mainScene");
		Do("frames 260");
	}

	/// <summary>Races, then lets the clock run out until the game-over screen shows.</summary>
	protected static void GameOver()
	{
		Race();
		TimerControlScript.seconds = 1.2f;
		Assert.True(Until(() => Host.Labels.Contains("Game Over!"), 100));
	}

	protected static T Script<T>(string name) where T : Component
	{
		return (T)GameObject.Find(name).GetComponent(typeof(T));
	}

	/// <summary>Runs frames until the condition holds, at most limit of them; false if it never did.</summary>
	protected static bool Until(Func<bool> condition, int limit = 3000)
	{
		for (int i = 0; i < limit; i++)
		{
			if (condition()) return true;
			Host.Frame();
		}
		return condition();
	}
}
