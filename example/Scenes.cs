using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the four scenes from the scripts as the Unity scenes would, on the stand-in under stubs/.
/// Art is blank placeholder sprites that carry only a name.
/// </summary>
public static class Scenes {

	/// <summary>
	/// Each name gets two levels, made by appending 0 or 1, so "HS" gives "HS0" and "HS1". The
	/// tests also use these as the PlayerPrefs keys for charges.
	/// </summary>
	static readonly string[] PowerUps = { "HS", "SMAG", "SMUL" };

	/// <summary>
	/// Empties the scene, builds the one named and runs its first frame.
	/// </summary>
	public static void Load (string scene) {
		Engine.Clear ();
		// This is set before the builder runs, so Program's Follow sees no change until a script
		// calls Application.LoadLevel with another name.
		Application.loadedLevelName = scene;
		// GetMethod finds only a public method of this class with exactly that name. An unknown
		// scene name gives null here, and the Invoke then throws a NullReferenceException.
		typeof (Scenes).GetMethod (scene).Invoke (null, null);
		// Without this Step, Start would not have run by the time a test looks. For example,
		// HomeTests reads Sound_AdsScript.Mic straight after Load.
		Engine.Step ();
	}

	public static void HomeScene () {
		GameObject sound = new GameObject ("Sound");
		// Two sources are needed because Sound_AdsScript.Start reads sources [0] and [1]; with
		// only one, it would throw IndexOutOfRangeException.
		sound.AddComponent<AudioSource> ();
		sound.AddComponent<AudioSource> ();
		sound.AddComponent<Sound_AdsScript> ();
		HomeScreenScript home = new GameObject ("HomeScreen").AddComponent<HomeScreenScript> ();
		home.Backgroung = Backgrounds ();
		home.SoundButton = Button ("SoundButton");
		home.VibrateButton = Button ("VibrateButton");
		// Each switch has its off sprite before its on sprite. HomeTests expects the off sprite
		// when the setting is 0 and the on sprite when it is 1.
		home.SpriteImages = new[] { Art ("SoundOff"), Art ("SoundOn"), Art ("VibrateOff"), Art ("VibrateOn") };
		home.starCountText = Label ("StarCountText");
		home.highScoreText = Label ("HighScoreText");
		Label ("Stars").gameObject.AddComponent<StarsCounterScript> ();
	}

	public static void ShopScene () {
		Label ("Stars").gameObject.AddComponent<StarsCounterScript> ();
		// Only 0 and 2 get a shop item, because Backgrounds makes the pairs BG0/BG1 and BG2/BG3.
		foreach (int bg in new[] { 0, 2 }) {
			ItemBuyGUIScript item = Label ("ShopBG" + bg).gameObject.AddComponent<ItemBuyGUIScript> ();
			item.ItemName = "BG";
			item.DisplayedItemNumber = bg;
		}
		foreach (string powerUp in PowerUps) {
			for (int level = 0; level < 2; level++) {
				PowerUpBuyScript buy = new GameObject ("Buy" + powerUp + level).AddComponent<PowerUpBuyScript> ();
				buy.PowerUpName = powerUp + level;
				// Level 0 costs 250 and level 1 costs 500. So ShopTests' 300 stars buy one BuyHS0
				// charge and leave 50.
				buy.powerUpPrice = 250 * (level + 1);
				buy.PowerUpCountText = Label (powerUp + level + "Count");
			}
		}
	}

	public static void PowerUpSelectScene () {
		new GameObject ("PowerUpScreen").AddComponent<PowerUpScreenScript> ().Backgroung = Backgrounds ();
		foreach (string powerUp in PowerUps) {
			// Both labels are made before the loop so that each level's script can hold its
			// sibling's label as OtherPowerUpButtonText.
			Text[] buttonTexts = { Label ("Use" + powerUp + 0), Label ("Use" + powerUp + 1) };
			for (int level = 0; level < 2; level++) {
				PowerUpSelectScript select = buttonTexts [level].gameObject.AddComponent<PowerUpSelectScript> ();
				select.PowerUpNumber = level;
				// 1 - level swaps 0 and 1, pointing each level at the other.
				select.OtherPowerUpNumber = 1 - level;
				select.PowerUpName = powerUp + level;
				select.OtherPowerUpName = powerUp + (1 - level);
				// Both levels share one Equip key, such as "EquipHS". The tests store the equipped
				// level there, or -1 for none.
				select.EquipPowerUpName = "Equip" + powerUp;
				select.PowerUpCountText = Label (powerUp + level + "Count");
				select.PowerUpButtonText = buttonTexts [level];
				select.OtherPowerUpButtonText = buttonTexts [1 - level];
				buttonTexts [level].text = "Use";
			}
		}
	}

	public static void GameScene () {
		// The "Player" tag is how Play.Bird and Print find the bird through FindGameObjectWithTag.
		GameObject bird = new GameObject ("Bird") { tag = "Player" };
		bird.AddComponent<Rigidbody2D> ();
		bird.AddComponent<Animator> ();
		bird.AddComponent<Collider2D> ().size = new Vector2 (0.6f, 0.6f);
		BirdMovementScript movement = bird.AddComponent<BirdMovementScript> ();
		movement.HeadStart = new GameObject ("HeadStart");
		movement.CoinMagnet = new GameObject ("CoinMagnet");
		// The magnet starts inactive; RunTests expects it to become active only when SMAG is
		// equipped.
		movement.CoinMagnet.SetActive (false);
		movement.headStartSpeed = 1f;
		// RunTests expects the camera's x to stay 2 ahead of the bird's.
		new GameObject ("Camera").AddComponent<CameraMovementScript> ().transform.position = new Vector3 (2f, 0f, -10f);
		new GameObject ("Backgrounds").AddComponent<BGInstantiateScript> ().Backgroung = Backgrounds ();
		Label ("Stars").gameObject.AddComponent<StarsCounterScript> ();
		CoinMagnetScript magnetIcon = new GameObject ("CoinMagnetIcon").AddComponent<CoinMagnetScript> ();
		magnetIcon.CoinMagnetImage = magnetIcon.gameObject.AddComponent<Image> ();
		magnetIcon.Coin500Sprite = Art ("Coin500");
		magnetIcon.Coin1000Sprite = Art ("Coin1000");
		// Centred at x 500 and 1100 wide, the floor spans x -50 to 1050. Being an obstacle, it is
		// 2 high at y -5, so it covers y -6 to -4.
		Item ("Floor", "OB", 500f, -5f, 1100f);
		Item ("Star1", "Coin", 1f, 1.5f, 0.5f);
		Item ("Star2", "Coin", 3f, 1f, 0.5f);
		Item ("Star3", "Coin", 5.5f, 1f, 0.5f);
		Item ("Spinner", "OB", 9f, -2f, 1f).AddComponent<ClockWiseRotationScript> ();
		Item ("CounterSpinner", "OB", 14f, 3f, 1f).AddComponent<AntiClockWiseRotationScript> ();
		Item ("DiagonalBig", "OB", 22f, 0f, 1f).AddComponent<LEFTAngleMovementBIGScript> ();
		Item ("DiagonalSmall", "OB", 30f, 0f, 1f).AddComponent<LEFTAngleMovementSMALLScript> ();
	}

	/// <summary>
	/// Two pairs of background prefabs, so "CurrentBG" 0 and 2 both work; a prefab is not in the
	/// scene.
	/// </summary>
	static GameObject[] Backgrounds () {
		GameObject[] backgrounds = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			backgrounds [i] = new GameObject ("BG" + i);
			backgrounds [i].AddComponent<BGMovementScript> ();
			// Taking the four objects out of Engine.objects hides them from Scripts, Physics and
			// Find, so they never start or move. Instantiate copies one back into the scene as,
			// for example, "BG2(Clone)".
			Engine.objects.Remove (backgrounds [i]);
		}
		return backgrounds;
	}

	static Sprite Art (string name) {
		return new Sprite { name = name };
	}

	static Text Label (string name) {
		return new GameObject (name).AddComponent<Text> ();
	}

	static Button Button (string name) {
		Button button = new GameObject (name).AddComponent<Button> ();
		// Print and Play.SpriteOf read button.image.sprite, so a Button without an image would
		// throw there.
		button.image = button.gameObject.AddComponent<Image> ();
		return button;
	}

	/// <summary>
	/// A star (a trigger) or an obstacle of the course, removed once far behind the bird; the floor
	/// stays.
	/// </summary>
	static GameObject Item (string name, string tag, float x, float y, float width) {
		GameObject item = new GameObject (name) { tag = tag };
		item.transform.position = new Vector3 (x, y, 0f);
		Collider2D box = item.AddComponent<Collider2D> ();
		// Engine.Physics sends OnTriggerEnter2D when either box is a trigger and
		// OnCollisionEnter2D otherwise. A star is a 0.5 by 0.5 trigger; an obstacle is a solid box
		// 2 high.
		box.isTrigger = tag == "Coin";
		box.size = new Vector2 (width, tag == "Coin" ? 0.5f : 2f);
		if (name != "Floor") {
			item.AddComponent<DestroyItSelfScript> ();
		}
		return item;
	}

	/// <summary>
	/// Prints what the screen would show, then the saved PlayerPrefs.
	/// </summary>
	public static void Print () {
		Console.WriteLine ("== " + Application.loadedLevelName);
		foreach (GameObject o in Engine.objects) {
			// A missing component gives null, and Object's bool operator turns that into false in
			// the tests below.
			Text text = o.GetComponent ("Text") as Text;
			Button button = o.GetComponent ("Button") as Button;
			Vector3 at = o.transform.position;
			// This prints, for example, "Bird at (1.23, 0.45), dead". Inactive objects are still
			// listed, marked "(inactive)".
			Console.WriteLine (o.name + (o.activeSelf ? "" : " (inactive)")
				+ (text ? ": " + text.text.Replace ("\n", "") : "")
				+ (button ? ": sprite " + button.image.sprite?.name : "")
				+ (o.tag == "Player" ? $" at ({at.x:0.00}, {at.y:0.00})" + (BirdMovementScript.dead ? ", dead" : "") : ""));
		}
		Console.WriteLine ("== PlayerPrefs");
		// Main calls this after PlayerPrefs.Save, so it shows the lines just written. "(none
		// saved)" appears only when the file is absent.
		Console.WriteLine (System.IO.File.Exists (PlayerPrefs.file) ? System.IO.File.ReadAllText (PlayerPrefs.file) : "(none saved)");
	}
}
