using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in's engine is static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Loads a scene with the example's builders on the saved settings that a test gives, and plays
/// it as a player would.
/// </summary>
static class Play {

	public static void Load (string scene, params (string key, int value)[] prefs) {
		PlayerPrefs.DeleteAll ();
		foreach ((string key, int value) in prefs) {
			PlayerPrefs.SetInt (key, value);
		}
		Scenes.Load (scene);
	}

	/// <summary>
	/// A run with no power-up equipped, unless the settings given equip one.
	/// </summary>
	public static void LoadRun (params (string key, int value)[] prefs) {
		Load ("GameScene", new[] { ("EquipHS", -1), ("EquipSMAG", -1), ("EquipSMUL", -1) }.Concat (prefs).ToArray ());
	}

	public static void Steps (int count) {
		for (int i = 0; i < count; i++) {
			Engine.Step ();
		}
	}

	/// <summary>
	/// Presses a button, and returns what the device was told to do meanwhile.
	/// </summary>
	public static string Press (string name, string method, object value = null) {
		TextWriter console = Console.Out;
		StringWriter device = new StringWriter ();
		Console.SetOut (device);
		try {
			GameObject.Find (name).SendMessage (method, value);
		} finally {
			Console.SetOut (console);
		}
		return device.ToString ();
	}

	public static string Text (string name) {
		return ((Text)GameObject.Find (name).GetComponent ("Text")).text;
	}

	public static string SpriteOf (string button) {
		return ((Button)GameObject.Find (button).GetComponent ("Button")).image.sprite.name;
	}

	public static string Saved () {
		return File.ReadAllText (PlayerPrefs.file);
	}

	public static bool Active (string name) {
		return Engine.objects.Find (o => o.name == name).activeSelf;
	}

	public static Transform Bird {
		get { return GameObject.FindGameObjectWithTag ("Player").transform; }
	}

	public static Rigidbody2D Body {
		get { return (Rigidbody2D)Bird.gameObject.GetComponent ("Rigidbody2D"); }
	}

	/// <summary>
	/// Brings a star or an obstacle of the course to the bird, and lets them meet.
	/// </summary>
	public static void Meet (string name) {
		GameObject.Find (name).transform.position = Bird.position;
		Steps (1);
	}
}
