// The host's part of the game, as Unity's player does it: it lays out the objects that each
// scene's scripts look up, starts the scene named by the first argument (Menu when none), then
// reads commands from standard input until its end or Application.Quit:
//   a public method of the scene's script (Play0Cl, Button6Click, ...)  taps that button, then runs one frame
//   wait SECONDS   runs frames of 1/60 s
//   key Escape     presses the back key, then runs one frame
//   show           prints the screen: enabled canvases, shown texts, tiles row by row, sounds since the last show
//   prefs          prints the saved PlayerPrefs
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
	const float Step = 1f / 60;
	static readonly Vector3 TileSize = new Vector3(270, 480, 0);
	static readonly Dictionary<string, Sprite> sprites = new Dictionary<string, Sprite>();

	public static void Main(string[] args)
	{
		Start(args.Length > 0 ? args[0] : "Menu");
		string line;
		while (!Engine.Quit && (line = Console.ReadLine()) != null)
		{
			Run(line);
		}
	}

	public static void Start(string scene)
	{
		Engine.Layouts["Menu"] = Menu;
		Engine.Layouts["Play1"] = () =>
		{
			Play<Play1Script>(20, tile =>
			{
				tile.AddComponent<Image>().sprite = SpriteNamed("WhiteS");
				tile.AddComponent<Button3Move>();
				tile.AddComponent<Collider2D>().size = TileSize;
			}, "TextDiamonds", "TextMode");
			// Below the screen, where a row wraps.
			Make("Button0", 540, -490).AddComponent<Collider2D>().size = new Vector3(1080, 20, 0);
		};
		Engine.Layouts["Play2"] = () => Play<Play2Script>(16, tile => tile.AddComponent<Image>().sprite = SpriteNamed("WhiteS"), "TextDiamonds", "TextMode");
		Engine.Layouts["Play0"] = () => Play<Play0Script>(20, tile => tile.AddComponent<SpriteRenderer>().sprite = SpriteNamed("WhiteS"));
		Engine.Start(scene);
	}

	public static void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return;
		}
		switch (words[0])
		{
			case "wait":
				for (int i = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) * 60); i > 0 && !Engine.Quit; i--)
				{
					Engine.Frame(Step);
				}
				break;
			case "key":
				Engine.Press(Enum.Parse<KeyCode>(words[1]));
				Engine.Frame(Step);
				break;
			case "show":
				Show();
				break;
			case "prefs":
				Console.Write(File.Exists(PlayerPrefs.path) ? File.ReadAllText(PlayerPrefs.path) : "");
				break;
			default:
				MonoBehaviour script = GameObject.Find("Main Camera").GetComponent<MonoBehaviour>();
				if (script.GetType().GetMethod(words[0], BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly) == null)
				{
					Console.WriteLine("no button " + words[0] + " in " + Engine.Scene);
					return;
				}
				Engine.Send(script, words[0]);
				Engine.Frame(Step);
				break;
		}
	}

	static void Show()
	{
		Console.WriteLine("canvases: " + string.Join(" ", Engine.Objects.Select(o => o.GetComponent<Canvas>()).Where(c => c != null && c.enabled).Select(c => c.name)));
		foreach (Text text in Engine.Objects.Select(o => o.GetComponent<Text>()).Where(t => t != null && t.enabled && !string.IsNullOrEmpty(t.text)))
		{
			Console.WriteLine(text.name + ": " + text.text);
		}
		List<GameObject[]> rows = new List<GameObject[]>();
		for (int first = 1; GameObject.Find("Button" + first) != null; first += 4)
		{
			rows.Add(Enumerable.Range(first, 4).Select(i => GameObject.Find("Button" + i)).ToArray());
		}
		foreach (GameObject[] row in rows.OrderByDescending(r => r[0].transform.position.y))
		{
			Console.WriteLine("  " + row[0].name + ".." + row[3].name.Substring(6) + " y " + row[0].transform.position.y.ToString("0", CultureInfo.InvariantCulture) + ": "
				+ string.Join(" ", row.Select(t => (t.GetComponent<Image>()?.sprite ?? t.GetComponent<SpriteRenderer>().sprite).name)));
		}
		Console.WriteLine("sounds: " + string.Join(" ", Engine.Played));
		Engine.Played.Clear();
	}

	/// <summary>One blank placeholder per sprite name, shared, since the scripts compare sprites by identity.</summary>
	static Sprite SpriteNamed(string name)
	{
		if (!sprites.TryGetValue(name, out Sprite sprite))
		{
			sprites[name] = sprite = new Sprite { name = name };
		}
		return sprite;
	}

	static GameObject Make(string name, float x = 0, float y = 0)
	{
		GameObject made = new GameObject(name);
		made.transform.position = new Vector3(x, y, 0);
		return made;
	}

	/// <summary>The scene's script on Main Camera, with its inspector sprites, 61 note sources and the named sounds after them.</summary>
	static void Camera<T>(params string[] sounds) where T : MonoBehaviour, new()
	{
		GameObject camera = Make("Main Camera");
		T script = camera.AddComponent<T>();
		foreach (string field in new[] { "BlackS", "WhiteS", "TranS", "BlueS", "RedS", "GreenS", "PlayGameS", "PlayGameGachS" })
		{
			typeof(T).GetField(field)?.SetValue(script, SpriteNamed(field));
		}
		foreach (string sound in Enumerable.Range(0, 61).Select(i => "Note" + i).Concat(sounds))
		{
			camera.AddComponent<AudioSource>().clip = new AudioClip { name = sound };
		}
	}

	static void Menu()
	{
		Camera<MainScript>("ClickS", "FinishS", "FailS", "HSS", "BuyS");
		Make("ButtonPlayGame").AddComponent<Image>();
		foreach (string canvas in new[] { "CanvasStart", "CanvasSong", "CanvasNen", "CanvasQuit", "CanvasADS" })
		{
			Make(canvas).AddComponent<Canvas>();
		}
		Make("TextDiamonds").AddComponent<Text>();
		for (int i = 2; i < 10; i++)
		{
			Make("ImageSong" + i).AddComponent<Image>();
			GameObject buy = Make("ButtonBuy" + i);
			buy.AddComponent<Button>();
			buy.AddComponent<Image>();
			Make("TextSong" + i).AddComponent<Text>().text = i < 6 ? "2000" : "3000";
		}
	}

	/// <summary>
	/// A play scene: tiles as rows of four, 480 high, row Button1-4 lowest; with 20 tiles, Button100
	/// one row below Button1; the round's canvases and texts.
	/// </summary>
	static void Play<T>(int tiles, Action<GameObject> tile, params string[] texts) where T : MonoBehaviour, new()
	{
		Camera<T>("ClickS", "FinishS", "FailS", "HSS");
		for (int i = 0; i < tiles; i++)
		{
			tile(Make("Button" + (i + 1), 135 + 270 * (i % 4), 240 + 480 * (i / 4)));
		}
		if (tiles == 20)
		{
			Make("Button100", 135, -240);
		}
		foreach (string canvas in new[] { "CanvasGO", "CanvasPlay", "CanvasGuide", "CanvasNen", "CanvasQuit" })
		{
			Make(canvas).AddComponent<Canvas>();
		}
		foreach (string text in new[] { "TextSong", "EasyGO", "ScoreGO" }.Concat(texts))
		{
			Make(text).AddComponent<Text>();
		}
		Make("ImageGO").AddComponent<Image>();
	}
}
