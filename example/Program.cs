using UnityEngine;

/// <summary>
/// Loads the scene named first (HomeScene when none is), then plays the rest of the command line:
/// a number runs that many steps, "space" presses Space for the next step, and Object.Method or
/// Object.Method=argument presses a button. A scene that a script asks for is loaded next.
/// </summary>
public static class Program {

	public static void Main (string[] args) {
		bool named = args.Length > 0 && args [0].EndsWith ("Scene");
		string scene = named ? args [0] : "HomeScene";
		Scenes.Load (scene);

		// Loads the scene that a script asked for, as Unity does at the end of the frame.
		void Follow () {
			if (Application.loadedLevelName != scene) {
				Scenes.Load (scene = Application.loadedLevelName);
			}
		}

		foreach (string action in args [(named ? 1 : 0)..]) {
			string[] call = action.Split ('.', '=');
			if (int.TryParse (action, out int steps)) {
				for (int i = 0; i < steps; i++) {
					Engine.Step ();
					Follow ();
				}
			} else if (action == "space") {
				Input.pressed.Add (KeyCode.Space);
			} else if (call.Length > 1 && GameObject.Find (call [0]) is GameObject target) {
				target.SendMessage (call [1], call.Length < 3 ? null : int.TryParse (call [2], out int number) ? number : call [2]);
				Follow ();
			} else {
				System.Console.Error.WriteLine ("Nothing to press: " + action);
			}
		}
		// Unity saves PlayerPrefs when the application quits.
		PlayerPrefs.Save ();
		Scenes.Print ();
	}
}
