// Stand-in for Unity's PlayerPrefs: ints saved to a file at every change, so progress survives a
// restart. The file is PLAYERPREFS_FILE, or .playerprefs in the user's home.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		public static string path;
		static SortedDictionary<string, int> values = new SortedDictionary<string, int>();

		/// <summary>Read at the engine's start.</summary>
		internal static void Load()
		{
			path = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".playerprefs");
			values = new SortedDictionary<string, int>();
			if (File.Exists(path))
			{
				foreach (string[] pair in File.ReadAllLines(path).Select(l => l.Split('=')))
				{
					values[pair[0]] = int.Parse(pair[1]);
				}
			}
		}

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}

		public static int GetInt(string key)
		{
			return values.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
			File.WriteAllLines(path, values.Select(kv => kv.Key + "=" + kv.Value));
		}
	}
}
