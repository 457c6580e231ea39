/*
 * These xUnit tests load GameScene through Play.LoadRun, which sets every Equip key to -1 unless
 * the test's own pairs, set afterwards, override it. Each test then drives the engine with Steps
 * and sometimes moves the bird or course items by hand. It checks the static state
 * BirdMovementScript.StarsCount and dead, the saved PlayerPrefs file, and positions, all against
 * the course laid out in Scenes.GameScene.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class RunTests {

	[Fact]
	public void FlapLiftsTheBirdThatFliesOnCappedAndTiltsWhenFallingWithCameraAndBackground () {
		LoadRun ();
		Input.pressed.Add (KeyCode.Space);
		// Engine.Step empties Input.pressed, so only the first of these steps sees Space.
		Steps (3);
		Assert.True (Body.velocity.y > 5f);
		Assert.Equal (0f, Bird.rotation.z);
		Steps (60);
		// Full tilt, -30 degrees, once falling at 3 or faster.
		Assert.Equal (Quaternion.Euler (0f, 0f, -30f).z, Bird.rotation.z, 3);
		Assert.True (Bird.position.x > 0.5f);
		Assert.Equal (Bird.position.x + 2f, GameObject.Find ("Camera").transform.position.x);
		Bird.position = new Vector3 (16f, 5f, 0f);
		Steps (1);
		Assert.InRange (Bird.position.y, 4f, 4.3f);
		// Objects are listed in Engine.objects order, so the expected string also fixes the order
		// in which the clones were added.
		Assert.Equal ("BG0(Clone) 60, BG0(Clone) 30, BG1(Clone) 15, BG1(Clone) 45", string.Join (", ", Engine.objects.Where (o => o.name.StartsWith ("BG")).Select (o => o.name + " " + o.transform.position.x)));
	}

	[Theory]
	[InlineData (-1, 1)]
	[InlineData (0, 2)]
	[InlineData (1, 5)]
	public void StarIsWorthTheMultiplierUntil500UnitsOn (int multiplier, int worth) {
		LoadRun (("EquipSMUL", multiplier));
		Meet ("Star1");
		Assert.Equal (worth, BirdMovementScript.StarsCount);
		Assert.Null (GameObject.Find ("Star1"));
		// Past x 500, Star2 adds only 1, so the multiplier has stopped counting. For example, 5
		// with multiplier 1 becomes 6.
		Bird.position = new Vector3 (501f, 0f, 0f);
		Steps (1);
		Meet ("Star2");
		Assert.Equal (worth + 1, BirdMovementScript.StarsCount);
	}

	[Fact]
	public void ObstacleKillsAndSavesTheRunsStarsAndBestDistance () {
		LoadRun (("PlayerStars", 10), ("HighScore", 5));
		Meet ("Star1");
		Bird.position = new Vector3 (14f, 0f, 0f);
		Meet ("CounterSpinner");
		Meet ("Spinner");
		Assert.True (BirdMovementScript.dead);
		// The wallet goes from 10 plus 1 for Star1, with no multiplier, to 11. The best distance
		// becomes 14 because the bird was put at x 14, beyond the stored 5.
		Assert.Contains ("PlayerStars=11", Saved ());
		Assert.Contains ("HighScore=14", Saved ());
		LoadRun (("HighScore", 100));
		Meet ("Spinner");
		Assert.Contains ("HighScore=100", Saved ());
	}

	[Theory]
	[InlineData (0, 250, "Coin500")]
	[InlineData (1, 500, "Coin1000")]
	public void HeadStartAndMagnetLastTheirDistanceForOneRun (int level, int distance, string icon) {
		LoadRun (("EquipHS", level), ("EquipSMAG", level));
		// LoadRun's first Step has already reset both keys to -1, so an equipped charge lasts one
		// run.
		Assert.Equal ((-1, -1), (PlayerPrefs.GetInt ("EquipHS"), PlayerPrefs.GetInt ("EquipSMAG")));
		Assert.True (Active ("HeadStart") && Active ("CoinMagnet"));
		Assert.Equal (icon, ((Image)GameObject.Find ("CoinMagnetIcon").GetComponent ("Image")).sprite.name);
		// On its rails at height 3 the bird goes through CounterSpinner at x 14.
		Steps (distance - 2);
		Assert.False (BirdMovementScript.dead);
		// Load's Step plus distance - 2 more leaves the bird at distance - 1, so it moves 1 unit
		// per step from x 0. For level 0, that is 249 after 249 steps.
		Assert.Equal (distance - 1, Bird.position.x, 3);
		Assert.True (Active ("HeadStart"));
		float falling = Body.velocity.y;
		Steps (2);
		Assert.False (Active ("HeadStart"));
		Assert.True (Body.velocity.y > falling + 5f);
		Assert.True (Active ("CoinMagnet"));
		Bird.position = new Vector3 (distance + 2f, 0f, 0f);
		Steps (1);
		Assert.False (Active ("CoinMagnet"));
	}

	[Fact]
	public void ObstaclesTurnMoveBetweenTheirHeightsAndGoOnceFarBehind () {
		LoadRun ();
		float[] big = new float[300], small = new float[300];
		for (int i = 0; i < 300; i++) {
			Steps (1);
			big [i] = GameObject.Find ("DiagonalBig").transform.position.y;
			small [i] = GameObject.Find ("DiagonalSmall").transform.position.y;
		}
		Assert.InRange (big.Max (), 3.7f, 3.76f);
		Assert.InRange (big.Min (), -2.46f, -2.4f);
		Assert.InRange (small.Max (), 4.1f, 4.16f);
		Assert.True (GameObject.Find ("Spinner").transform.rotation.z < 0f);
		Assert.True (GameObject.Find ("CounterSpinner").transform.rotation.z > 0f);
		// The test expects Star3 at x 5.5 to be gone 51 steps later, while DiagonalSmall at x 30
		// remains.
		Bird.position = new Vector3 (140f, 0f, 0f);
		Steps (51);
		Assert.Null (GameObject.Find ("Star3"));
		Assert.NotNull (GameObject.Find ("DiagonalSmall"));
	}
}
