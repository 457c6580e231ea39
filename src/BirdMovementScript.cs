/*
 * Runs the player bird. Start turns the equipped head start, star magnet and star multiplier from
 * PlayerPrefs into static state, Update converts each into an end distance, and FixedUpdate moves
 * the bird on a fixed track during a head start or by forces and flaps after it. Hitting an "OB"
 * collider ends the run.
 */
using UnityEngine;

public class BirdMovementScript : MonoBehaviour {


	public GameObject HeadStart, CoinMagnet;

	public float flapSpeed = 300f;
	public float forwardSpeed = 3f;

	public static int StarsCount=0;

	private bool didFlap;
	public static bool dead;

	private Animator birdAnimator;
	private Rigidbody2D rb2D;

	public static bool headStart;
	public static int headStartDistance;
	public float headStartSpeed;
	Vector3 pos = new Vector3 (0f, 3f, 0f);

	public static bool StarsMagnet;
	public static int StarsMagnetDistance;
	public static int StarsMagnetNumber;
	public static float StarsMagnetDistanceRemaining;
	public float StarMagnetDistance;

	public static bool StarsMultiplier;

	public static int StarsMultiplierNumber;
	int MultiplierNumber = 1;
	int StarsMultiplierDistance;

	public static bool GetLife;

	void Start () {

		dead = false;
		StarsCount = 0;

		HeadStart.SetActive (false);

		// Equip values 0 and 1 pick the short or long version; each is consumed by writing -1, so
		// a later run starts without it unless one is equipped again.
		if (PlayerPrefs.GetInt ("EquipHS") == 0) {
			headStart = true;
			headStartDistance = 250;
			PlayerPrefs.SetInt ("EquipHS", -1);
		} else if (PlayerPrefs.GetInt ("EquipHS") == 1) {
			headStart = true;
			headStartDistance = 500;
			PlayerPrefs.SetInt ("EquipHS", -1);
		}
		if (PlayerPrefs.GetInt ("EquipSMAG") == 0) {
			StarsMagnet = true;
			StarsMagnetDistance = 250;
			StarsMagnetNumber = 0;
			PlayerPrefs.SetInt ("EquipSMAG", -1);
		} else if (PlayerPrefs.GetInt ("EquipSMAG") == 1) {
			StarsMagnet = true;
			StarsMagnetDistance = 500;
			StarsMagnetNumber = 1;
			PlayerPrefs.SetInt ("EquipSMAG", -1);
		}
		if (PlayerPrefs.GetInt ("EquipSMUL") == 0) {
			StarsMultiplier = true;
			StarsMultiplierNumber = 0;
			PlayerPrefs.SetInt ("EquipSMUL", -1);
		} else if (PlayerPrefs.GetInt ("EquipSMUL") == 1) {
			StarsMultiplier = true;
			StarsMultiplierNumber = 1;
			PlayerPrefs.SetInt ("EquipSMUL", -1);
		}
		StarsMultiplierDistance = 0;

		birdAnimator = gameObject.GetComponent ("Animator") as Animator;
		rb2D = gameObject.GetComponent ("Rigidbody2D") as Rigidbody2D;

		if (birdAnimator == null) {
			Debug.LogError ("BirdAnimator Is Null");
		}
		if (!rb2D) {
			Debug.LogError ("RigidBody2D Is Null");
		}
		dead = false;
	}

	void Update () {

		if (headStart) {
			if (!HeadStart.activeSelf) {
				HeadStart.SetActive (true);
			}
		} else {
			// Input is only recorded here and acted on in FixedUpdate through didFlap; during a
			// head start taps are ignored.
			if (Input.GetKeyDown (KeyCode.Space) || Input.GetMouseButtonDown (0)) {
				didFlap = true;
			}			
		}

		if (StarsMagnet) {
			// Runs once per activation: the magnet ends StarsMagnetDistance units ahead, e.g. x 3
			// with level 0 gives 253.
			StarMagnetDistance = (int)transform.position.x + StarsMagnetDistance;
			StarsMagnetDistanceRemaining = transform.position.x;
			CoinMagnet.SetActive (true);
			PlayerPrefs.SetInt ("EquipSMAG", -1);
			PlayerPrefs.Save ();
			StarsMagnet = false;
		} if (StarsMagnetDistanceRemaining > -1f) {
			StarsMagnetDistanceRemaining = StarMagnetDistance - transform.position.x;
		} if (transform.position.x > StarMagnetDistance) {
			CoinMagnet.SetActive (false);
			StarsMagnetNumber = -1;
		}


		if (StarsMultiplier) {
			// The multiplier lasts 500 units: level 0 doubles each star, level 1 counts it five
			// times, and past the end it drops back to 1.
			StarsMultiplierDistance = (int)transform.position.x + 500;
			if (StarsMultiplierNumber == 0) {
				MultiplierNumber = 2;
			} else if (StarsMultiplierNumber == 1) {
				MultiplierNumber = 5;
			}
			PlayerPrefs.SetInt ("EquipSMUL", -1);
			PlayerPrefs.Save ();
			StarsMultiplier = false;
		} if (transform.position.x > StarsMultiplierDistance) {
			MultiplierNumber = 1;
			StarsMultiplierNumber = -1;
		}
	}

	void FixedUpdate () {

		if (dead) {
			return;
		}
	
		if (headStart) {
			// The transform moves directly along y 3 by headStartSpeed per physics step and
			// returns early, skipping forces and tilt; reaching headStartDistance queues one flap
			// to carry on.
			pos.x += headStartSpeed;
			transform.position = pos;
			if (transform.position.x >= headStartDistance) {
				headStart = false;
				HeadStart.SetActive (false);
				didFlap = true;
			} else {
				return;
			}
		} else {
			// Above 4.3 the bird is pinned to that height, and a queued flap waits until it is
			// below 4.2. Every branch still adds the forward force.
			if (transform.position.y > 4.3) {
				rb2D.AddForce (Vector2.right * forwardSpeed);
				Vector2 newBirdPos = new Vector2 (transform.position.x, 4.3f);
				transform.position = newBirdPos;
			} else {
				if (didFlap && transform.position.y < 4.2) {
					rb2D.AddForce (Vector2.right * forwardSpeed);
					rb2D.AddForce (Vector2.up * flapSpeed);
					birdAnimator.SetTrigger ("DoFlap");
					didFlap = false;
				} else {
					rb2D.AddForce (Vector2.right * forwardSpeed);
				}
			}
		}
		if (rb2D.velocity.y > 0) {
			transform.rotation = Quaternion.Euler (0, 0, 0);
		} else {
			// Falling tilts the nose down with speed, clamped by Lerp: velocity y -1.5 gives -15
			// degrees, -3 or faster gives -30.
			float fwdAngle = Mathf.Lerp (0f, -30f, -rb2D.velocity.y / 3f);
			transform.rotation = Quaternion.Euler (0, 0, fwdAngle);
		}
	}

	 void OnCollisionEnter2D(Collision2D other) {

		// Collisions during a head start are ignored; the dead check stops a second hit from
		// adding the stars twice.
		if (headStart) {
			return;
		}
		if (other.collider.tag == "OB" && !dead) {
			dead = true;
			birdAnimator.SetTrigger ("Dead");
			// The run's stars join the wallet, and the distance reached may be the new high score.
			PlayerPrefs.SetInt ("PlayerStars", PlayerPrefs.GetInt ("PlayerStars") + StarsCount);
			PlayerPrefs.SetInt ("HighScore", Mathf.Max (PlayerPrefs.GetInt ("HighScore"), (int)transform.position.x));
			PlayerPrefs.Save ();
		}
	}

	void OnTriggerEnter2D(Collider2D other){
		if (other.tag == "Coin") {
			// Each coin adds the current multiplier, e.g. 5 stars under the level 1 multiplier.
			StarsCount += MultiplierNumber;
			Destroy (other.gameObject);
		}
	}

}
