// Stand-in for what Unity gets from the device: input, saved settings, scenes, the log, sound,
// art and vibration. What the device would do is printed instead. It is not Unity.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public static class Debug {

		public static void Log (object message) {
			Console.WriteLine (message);
		}

		public static void LogError (object message) {
			Console.Error.WriteLine (message);
		}
	}

	public enum KeyCode { Space }

	public static class Input {

		/// <summary>
		/// Keys and mouse buttons down for the next step, set by the start; the engine empties it.
		/// </summary>
		public static readonly HashSet<object> pressed = new HashSet<object> ();

		public static bool GetKeyDown (KeyCode key) {
			return pressed.Contains (key);
		}

		public static bool GetMouseButtonDown (int button) {
			return pressed.Contains (button);
		}
	}

	/// <summary>
	/// Kept as key=value lines in PlayerPrefs.txt in the working folder, or in the file that the
	/// environment variable PLAYERPREFS_FILE names; read on first use, written by Save.
	/// </summary>
	public static class PlayerPrefs {

		public static readonly string file = Environment.GetEnvironmentVariable ("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values {
			get {
				return values ??= File.Exists (file) ? File.ReadAllLines (file).Select (l => l.Split ('=')).ToDictionary (p => p [0], p => int.Parse (p [1])) : new Dictionary<string, int> ();
			}
		}

		public static int GetInt (string key) {
			return Values.GetValueOrDefault (key);
		}

		public static void SetInt (string key, int value) {
			Values [key] = value;
		}

		public static bool HasKey (string key) {
			return Values.ContainsKey (key);
		}

		public static void DeleteAll () {
			Values.Clear ();
		}

		public static void Save () {
			File.WriteAllLines (file, Values.Select (p => p.Key + "=" + p.Value));
		}
	}

	public static class Application {

		/// <summary>
		/// The scene asked for last; the start loads it.
		/// </summary>
		public static string loadedLevelName;

		public static void LoadLevel (string name) {
			loadedLevelName = name;
		}

		public static void Quit () {
			Console.WriteLine ("[device] quit");
		}

		public static void OpenURL (string url) {
			Console.WriteLine ("[device] open " + url);
		}
	}

	public static class Handheld {

		public static void Vibrate () {
			Console.WriteLine ("[device] vibrate");
		}
	}

	public class AudioSource : Behaviour {
	}

	/// <summary>
	/// A blank placeholder: only its name tells which art it stands for.
	/// </summary>
	public class Sprite : Object {
	}
}
