// Stand-in for Unity's Application, Time, Screen, PlayerPrefs and Debug, not Unity itself.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class Application {
		public static string loadedLevelName { get; internal set; }

		// The scene is built at the end of the frame from what the host supplied for that name.
		public static void LoadLevel (string name) { Engine.levelToLoad = name; }

		// Stand-in for the browser.
		public static void OpenURL (string url) { Console.WriteLine ("OpenURL " + url); }
	}

	public static class Time {
		public const float frameTime = 1f / 64;
		public static float timeScale = 1;
		public static float deltaTime { get { return frameTime * timeScale; } }
	}

	public static class Screen {
		public static int width, height;
		public static float dpi;
	}

	// Kept in a small file beside the program, as Unity keeps them between runs.
	public static class PlayerPrefs {
		static readonly string file = Path.Combine (AppContext.BaseDirectory, "PlayerPrefs.txt");
		internal static readonly Dictionary<string, int> values = File.Exists (file)
			? File.ReadAllLines (file).Select (line => line.Split ('=')).ToDictionary (pair => pair[0], pair => int.Parse (pair[1]))
			: new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue = 0) {
			return values.TryGetValue (key, out int value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value) { values[key] = value; }

		public static void Save () {
			File.WriteAllLines (file, values.Select (pair => pair.Key + "=" + pair.Value));
		}
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}
}
