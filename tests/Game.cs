// Drives the player as a user does: its own PlayerPrefs file, the player's commands, and what the
// game printed. The engine is one per process, so the tests run one at a time.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Game
{
	/// <summary>Starts the scene on a new PlayerPrefs file holding the given "Key=value" lines; returns the output.</summary>
	public static string Start(string scene, params string[] prefs)
	{
		string file = Path.GetTempFileName();
		File.WriteAllLines(file, prefs);
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", file);
		return Restart(scene);
	}

	/// <summary>Starts the player again on the same PlayerPrefs file.</summary>
	public static string Restart(string scene)
	{
		return Capture(() => Player.Start(scene));
	}

	public static string Run(params string[] commands)
	{
		return Capture(() =>
		{
			foreach (string command in commands)
			{
				Player.Run(command);
			}
		});
	}

	static string Capture(Action action)
	{
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(output);
		try { action(); }
		finally { Console.SetOut(console); }
		return output.ToString();
	}

	public static T Script<T>() => GameObject.Find("Main Camera").GetComponent<T>();
	public static int Pref(string key) => PlayerPrefs.GetInt(key);
	public static bool Shown(string canvas) => GameObject.Find(canvas).GetComponent<Canvas>().enabled;
	public static string TextOf(string name) => GameObject.Find(name).GetComponent<Text>().text;
	public static Image ImageOf(string name) => GameObject.Find(name).GetComponent<Image>();
	public static string Tile(int i) => (ImageOf("Button" + i)?.sprite ?? GameObject.Find("Button" + i).GetComponent<SpriteRenderer>().sprite).name;
	public static float Y(int i) => GameObject.Find("Button" + i).transform.position.y;

	/// <summary>A play scene's RateClick, MoreGameClick, TopClick and ShareClick, with the scene's four board names.</summary>
	public static void AssertLinksBoardsAndShare(params string[] boards)
	{
		string output = Run("RateClick", "MoreGameClick", "TopClick", "ShareClick").Replace("\r", "");
		Assert.Contains("open URL market://details?id=", output);
		Assert.Contains("open URL https://play.google.com/store/apps/developer?id=", output);
		Assert.Contains($"{boards[0]}: 0\n  {boards[1]}: 0\n  {boards[2]}: 9999\n  {boards[3]}: 9999", output);
		Assert.Contains("startActivity 'Share Via': action android.intent.action.SEND, type text/plain, subject ", output);
	}

	/// <summary>The tiles of the row that starts at first that show the sprite.</summary>
	public static int[] InRow(int first, string sprite) => Enumerable.Range(first, 4).Where(i => Tile(i) == sprite).ToArray();
}
