// Stand-in for the Unity engine's own part: scene loading, Awake/Start/Update, triggers,
// coroutines, time, input and the application. The host (player/) registers each scene's layout
// and drives the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Lays out the objects of each scene, by scene name; filled by the host.</summary>
		public static readonly Dictionary<string, Action> Layouts = new Dictionary<string, Action>();
		/// <summary>Clip names of the sounds played, in order; the host reads and clears it.</summary>
		public static readonly List<string> Played = new List<string>();
		public static string Scene;
		public static bool Quit;

		/// <summary>The objects of the loaded scene.</summary>
		public static readonly List<GameObject> Objects = new List<GameObject>();
		internal static string pendingScene;
		internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		static HashSet<KeyCode> keysPressed = new HashSet<KeyCode>();
		static readonly List<IEnumerator> endOfFrame = new List<IEnumerator>();
		static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		/// <summary>Starts the engine as a fresh launch: saved PlayerPrefs, time 0, then the first scene.</summary>
		public static void Start(string scene)
		{
			PlayerPrefs.Load();
			Time.time = 0;
			Time.timeScale = 1;
			Quit = false;
			Played.Clear();
			Social.Active = null;
			SceneManager.LoadScene(scene);
			Load();
		}

		public static void Press(KeyCode key)
		{
			keysPressed.Add(key);
		}

		/// <summary>One frame: time, Update on every script, triggers, end-of-frame coroutines, then a scene load.</summary>
		public static void Frame(float step)
		{
			keysDown = keysPressed;
			keysPressed = new HashSet<KeyCode>();
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour script in Scripts())
			{
				Send(script, "Update");
			}
			Triggers();
			IEnumerator[] waiting = endOfFrame.ToArray();
			endOfFrame.Clear();
			foreach (IEnumerator routine in waiting)
			{
				Resume(routine);
			}
			if (pendingScene != null)
			{
				Load();
			}
		}

		/// <summary>Calls a script's method by name, as Unity does, only where the script has it; an exception is logged.</summary>
		public static void Send(object script, string method, params object[] args)
		{
			MethodInfo m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				m?.Invoke(script, args);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException);
			}
		}

		internal static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				endOfFrame.Add(routine);
			}
		}

		static MonoBehaviour[] Scripts()
		{
			return Objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray();
		}

		static void Load()
		{
			Scene = pendingScene;
			pendingScene = null;
			Objects.Clear();
			endOfFrame.Clear();
			touching.Clear();
			Layouts[Scene]();
			Console.WriteLine("scene " + Scene);
			MonoBehaviour[] scripts = Scripts();
			foreach (MonoBehaviour script in scripts)
			{
				Send(script, "Awake");
			}
			foreach (MonoBehaviour script in scripts)
			{
				Send(script, "Start");
			}
		}

		/// <summary>Sends OnTriggerEnter2D to the scripts of both objects when two collider rectangles start to overlap.</summary>
		static void Triggers()
		{
			Collider2D[] colliders = Objects.Select(o => o.GetComponent<Collider2D>()).Where(c => c != null).ToArray();
			for (int i = 0; i < colliders.Length; i++)
			{
				for (int j = i + 1; j < colliders.Length; j++)
				{
					Collider2D a = colliders[i], b = colliders[j];
					Vector3 pa = a.transform.position, pb = b.transform.position;
					bool overlap = Math.Abs(pa.x - pb.x) * 2 < a.size.x + b.size.x && Math.Abs(pa.y - pb.y) * 2 < a.size.y + b.size.y;
					if (!overlap)
					{
						touching.Remove((a, b));
					}
					else if (touching.Add((a, b)))
					{
						foreach (MonoBehaviour script in a.GetComponents<MonoBehaviour>())
						{
							Send(script, "OnTriggerEnter2D", b);
						}
						foreach (MonoBehaviour script in b.GetComponents<MonoBehaviour>())
						{
							Send(script, "OnTriggerEnter2D", a);
						}
					}
				}
			}
		}
	}


	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.keysDown.Contains(key);
		}
	}

	public class WaitForEndOfFrame { }

	public static class Screen
	{
		public static int height => 1920;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Application
	{
		public static bool isEditor => false;

		public static void OpenURL(string url)
		{
			Console.WriteLine("open URL " + url);
		}

		public static void Quit()
		{
			Engine.Quit = true;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>The scene switches at the end of the current frame.</summary>
		public static void LoadScene(string sceneName)
		{
			Engine.pendingScene = sceneName;
		}
	}
}
