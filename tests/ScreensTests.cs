/*
 * These xUnit tests cover the menu scenes. Each test loads a scene with chosen PlayerPrefs through
 * Play.Load, then presses buttons with Play.Press. Press calls the method by SendMessage with no
 * Step and returns the Console output captured meanwhile, so the stubs' "[device]" lines show what
 * the device was asked to do. The asserts then check labels, button sprites, PlayerPrefs, the
 * saved file and Application.loadedLevelName.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;
using static Play;

public class HomeTests {

	[Theory]
	[InlineData (0)]
	[InlineData (1)]
	public void HomeOpensOnTheWalletHighScoreBackgroundAndSwitches (int on) {
		Load ("HomeScene", ("PlayerStars", 700), ("HighScore", 42), ("CurrentBG", 2), ("Sound", on), ("Vibrate", on));
		Assert.Equal ("700", Text ("StarCountText"));
		Assert.Equal ("42M", Text ("HighScoreText"));
		// CurrentBG 2 should bring in the BG2/BG3 pair of prefabs.
		Assert.NotNull (GameObject.Find ("BG2(Clone)"));
		Assert.NotNull (GameObject.Find ("BG3(Clone)"));
		Assert.Equal (new[] { "SoundOff", "SoundOn" } [on], SpriteOf ("SoundButton"));
		Assert.Equal (new[] { "VibrateOff", "VibrateOn" } [on], SpriteOf ("VibrateButton"));
		// Mic is static and outlives earlier tests, so this checks that it was set by this load's
		// Sound object.
		Assert.Same (GameObject.Find ("Sound"), Sound_AdsScript.Mic.gameObject);
		Assert.Equal (on == 1, Sound_AdsScript.Mic.enabled);
		Assert.Equal (on == 1, Sound_AdsScript.Speaker.enabled);
	}

	[Fact]
	public void SoundSwitchTurnsBothWaysAndIsSaved () {
		Load ("HomeScene", ("Sound", 0));
		Press ("HomeScreen", "SoundCheck");
		Assert.Equal ("SoundOn", SpriteOf ("SoundButton"));
		Assert.True (Sound_AdsScript.Mic.enabled && Sound_AdsScript.Speaker.enabled);
		Assert.Contains ("Sound=1", Saved ());
		Press ("HomeScreen", "SoundCheck");
		Assert.Equal ("SoundOff", SpriteOf ("SoundButton"));
		Assert.False (Sound_AdsScript.Mic.enabled || Sound_AdsScript.Speaker.enabled);
		Assert.Contains ("Sound=0", Saved ());
	}

	[Fact]
	public void VibrateSwitchTurnsBothWaysAndVibratesWhenTurnedOn () {
		Load ("HomeScene", ("Vibrate", 0));
		Assert.Contains ("vibrate", Press ("HomeScreen", "VibrateCheck"));
		Assert.Equal ("VibrateOn", SpriteOf ("VibrateButton"));
		Assert.Contains ("Vibrate=1", Saved ());
		Assert.DoesNotContain ("vibrate", Press ("HomeScreen", "VibrateCheck"));
		Assert.Equal ("VibrateOff", SpriteOf ("VibrateButton"));
		Assert.Contains ("Vibrate=0", Saved ());
	}

	[Fact]
	public void AdGivesAThousandStarsAndNoAdReadyVibratesWhenVibrationIsOn () {
		Load ("HomeScene", ("PlayerStars", 5), ("Vibrate", 1));
		Assert.Contains ("ad shown", Press ("HomeScreen", "ShowAds"));
		Assert.Contains ("PlayerStars=1005", Saved ());
		// In the stub, IsReady returns isInitialized, so this forces the no-ad path. With Vibrate
		// 0 that path prints nothing, and the stars stay at 1005.
		Advertisement.isInitialized = false;
		Assert.Contains ("vibrate", Press ("HomeScreen", "ShowAds"));
		PlayerPrefs.SetInt ("Vibrate", 0);
		Assert.Equal ("", Press ("HomeScreen", "ShowAds"));
		Assert.Equal (1005, PlayerPrefs.GetInt ("PlayerStars"));
	}

	[Fact]
	public void PlayAndShopLoadTheirScenesOnlyAfterTheDelayQuitAndTheWebPageGoToTheDevice () {
		foreach ((string button, string scene) in new[] { ("LoadShopLevel", "ShopScene"), ("LoadGameLevel", "PowerUpSelectScene") }) {
			Load ("HomeScene");
			Press ("HomeScreen", button);
			// Each Step adds 0.02 s to Engine.time. So the scene must still be HomeScene 1.1 s
			// after the press and must have changed by 1.3 s.
			Steps (55);
			Assert.Equal ("HomeScene", Application.loadedLevelName);
			Steps (10);
			// Only the name is checked. With no Follow, Scenes.Load never builds the new scene
			// here.
			Assert.Equal (scene, Application.loadedLevelName);
		}
		// In the stub, Quit and OpenURL only print a "[device]" line.
		Assert.Contains ("quit", Press ("HomeScreen", "QuitApplication"));
		Assert.Contains ("open https://", Press ("HomeScreen", "OpenTaltezoWebPage"));
	}
}

public class ShopTests {

	[Fact]
	public void BackgroundIsBoughtWithEnoughStarsAndAnOwnedOneIsSelectedAgain () {
		Load ("ShopScene", ("PlayerStars", 500), ("BG2", 1), ("CurrentBG", 2), ("Vibrate", 1));
		// The 600 passed by SendMessage reaches OnClick as the price. With 500 stars the buy is
		// refused, the stars, BG0 and CurrentBG stay unchanged, and the device vibrates.
		Assert.Contains ("vibrate", Press ("ShopBG0", "OnClick", 600));
		Steps (1);
		Assert.Equal ((500, 0, 2), (PlayerPrefs.GetInt ("PlayerStars"), PlayerPrefs.GetInt ("BG0"), PlayerPrefs.GetInt ("CurrentBG")));
		Assert.Equal ("B\nU\nY", Text ("ShopBG0"));
		PlayerPrefs.SetInt ("PlayerStars", 700);
		Press ("ShopBG0", "OnClick", 600);
		Steps (1);
		// With 700 stars, a 600 buy leaves 100, marks BG0 as owned and selects it. After the Step,
		// ShopBG2 reads Select.
		Assert.Equal ((100, 1, 0), (PlayerPrefs.GetInt ("PlayerStars"), PlayerPrefs.GetInt ("BG0"), PlayerPrefs.GetInt ("CurrentBG")));
		Assert.Equal (("S\ne\nl\ne\nc\nt\ne\nd", "S\ne\nl\ne\nc\nt", "100"), (Text ("ShopBG0"), Text ("ShopBG2"), Text ("Stars")));
		Press ("ShopBG2", "OnClick", 600);
		// BG2 is already owned, so selecting it costs nothing.
		Assert.Equal ((100, 2), (PlayerPrefs.GetInt ("PlayerStars"), PlayerPrefs.GetInt ("CurrentBG")));
	}

	[Fact]
	public void PowerUpChargeIsBoughtOnlyWhileStarsLast () {
		Load ("ShopScene", ("PlayerStars", 300));
		Press ("BuyHS0", "PowerUpBuy");
		// The first buy leaves 300 - 250 = 50 stars. The second buy is refused, so the count shows
		// 1X.
		Press ("BuyHS0", "PowerUpBuy");
		Steps (1);
		Assert.Equal ("1X", Text ("HS0Count"));
		Assert.Contains ("PlayerStars=50", Saved ());
	}
}

public class PowerUpSelectTests {

	[Fact]
	public void EquippingSpendsAChargeAndTheOtherLevelGivesItBack () {
		Load ("PowerUpSelectScene", ("HS0", 1), ("HS1", 0), ("EquipHS", 1));
		// HS1 was equipped and not played: the screen gives its charge back as it clears the slot.
		Assert.Equal ((-1, 1), (PlayerPrefs.GetInt ("EquipHS"), PlayerPrefs.GetInt ("HS1")));
		// Equipping HS0 moves its one charge into the slot: HS0 goes from 1 to 0 and EquipHS
		// becomes 0.
		Press ("UseHS0", "OnPowerUpSelect");
		Assert.Equal ((0, 1, 0, "Equiped"), (PlayerPrefs.GetInt ("HS0"), PlayerPrefs.GetInt ("HS1"), PlayerPrefs.GetInt ("EquipHS"), Text ("UseHS0")));
		// Switching to HS1 returns HS0's charge and takes one from HS1, leaving HS0 at 1, HS1 at 0
		// and EquipHS at 1.
		Press ("UseHS1", "OnPowerUpSelect");
		Assert.Equal ((1, 0, 1), (PlayerPrefs.GetInt ("HS0"), PlayerPrefs.GetInt ("HS1"), PlayerPrefs.GetInt ("EquipHS")));
		Assert.Equal (("Use", "Equiped"), (Text ("UseHS0"), Text ("UseHS1")));
		// SMAG0 has no charge, since GetInt gives 0 for a missing key, so nothing is equipped.
		Press ("UseSMAG0", "OnPowerUpSelect");
		Assert.Equal (-1, PlayerPrefs.GetInt ("EquipSMAG"));
		Press ("UseHS1", "PauseOff");
		Assert.Equal ("Use", Text ("UseHS1"));
		// No Step or Follow runs here, so only Application.loadedLevelName changes.
		Press ("UseHS1", "LoadGameLevel");
		Assert.Equal ("GameScene", Application.loadedLevelName);
		Press ("UseHS1", "LoadHomeLevel");
		Assert.Equal ("HomeScene", Application.loadedLevelName);
	}
}
