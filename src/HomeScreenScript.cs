/*
 * Sets up the home screen: starts ads when supported, shows saved stars and high score, spawns two
 * background tiles from CurrentBG, and matches the sound and vibrate buttons to their saved flags.
 * The public methods are button handlers that toggle those flags, load scenes after a 1.2 second
 * wait, show an ad or open pages.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class HomeScreenScript : MonoBehaviour {

	public GameObject[] Backgroung;
	public Button SoundButton,VibrateButton;
	/// <summary>
	/// SpriteImages holds sound off, sound on, vibrate off and vibrate on at indexes 0 to 3.
	/// </summary>
	public Sprite[] SpriteImages;
	public Text starCountText,highScoreText;

	// Use this for initialization
	void Start () {

		if (Advertisement.isSupported) {
			Advertisement.Initialize ("YOUR_GAME_ID", false);
		} else {
			Debug.Log ("Platform Not Supported");
		}

		starCountText.text = PlayerPrefs.GetInt ("PlayerStars").ToString ();
		int bgIndex = PlayerPrefs.GetInt ("CurrentBG");

		Quaternion rot = new Quaternion (0f, 180f, 0f, 0f);

		Instantiate ( Backgroung[bgIndex] ,new Vector3 ( 0f,0f,10f ), Quaternion.identity );
		Instantiate ( Backgroung[bgIndex+1] , new Vector3 ( 15f,0f,10f ), rot );

		int highscore = PlayerPrefs.GetInt ("HighScore");
		// The high score is stored in whole units and shown with an M suffix.
		highScoreText.text = (highscore.ToString()) + "M";

		PlayerPrefs.Save ();

		SetVibrate ();
		StartCoroutine ("SetSound");

	}

	IEnumerator SetSound(){
		// Sound_AdsScript.Mic is set elsewhere, so this retries every 0.1 seconds until it exists,
		// then applies the saved flag; an unset Sound key reads 0 and mutes.
		if (Sound_AdsScript.Mic == null) {
			yield return new WaitForSeconds (0.1f);
			StartCoroutine ("SetSound");
		} else {
			int sound = PlayerPrefs.GetInt ("Sound");

			if (sound == 0) {
				SoundButton.image.sprite = SpriteImages [0];
				Sound_AdsScript.Speaker.enabled = false;
				Sound_AdsScript.Mic.enabled = false;
				Debug.Log ("Setting Sound Image To Off");
			} else if (sound == 1) {
				SoundButton.image.sprite = SpriteImages [1];
				Sound_AdsScript.Speaker.enabled = true;
				Sound_AdsScript.Mic.enabled = true;
				Debug.Log ("Setting Sound Image To On");
			}
		}
		PlayerPrefs.Save ();
	}

	void SetVibrate(){
		int vibrate = PlayerPrefs.GetInt ("Vibrate");

		if (vibrate == 0) {
			VibrateButton.image.sprite = SpriteImages [2];
			Debug.Log ("Setting Vibrate Image To Off");
		} else if (vibrate == 1) {
			VibrateButton.image.sprite = SpriteImages [3];
			Debug.Log ("Setting Vibrate Image To On");
		}

		PlayerPrefs.Save ();

		SetSound ();
	}

	public void LoadShopLevel(){
		StartCoroutine ("LoadingShopCoroutine");
	}

	IEnumerator LoadingShopCoroutine(){
		yield return new WaitForSeconds (1.2f);
		Application.LoadLevel ("ShopScene");
	}

	public void LoadGameLevel(){
		StartCoroutine ("LoadingGameLevelCoroutine");
	}

	IEnumerator LoadingGameLevelCoroutine(){
		yield return new WaitForSeconds (1.2f);
		Application.LoadLevel ("PowerUpSelectScene");
	}

	public void ShowAds(){
		if (Advertisement.IsReady ()) {
			Advertisement.Show (null, new ShowOptions () {
				resultCallback = result => {
					Debug.Log(result.ToString());
				}
			});

			// The callback only logs; the 1000 stars are added as soon as Show is called. With no
			// ad ready the device vibrates if enabled.
			int starcount = PlayerPrefs.GetInt ("PlayerStars");
			starcount += 1000;
			PlayerPrefs.SetInt ("PlayerStars", starcount);
			PlayerPrefs.Save ();

		} else {
				if(PlayerPrefs.GetInt("Vibrate") == 1){
					Handheld.Vibrate ();
				}
		}
	}

	public void QuitApplication(){
		Application.Quit ();
	}

	public void SoundCheck(){
		// Toggles between 0 and 1, changing sprite, both audio components and the stored flag
		// together; any other stored value leaves everything as is.
		int sound = PlayerPrefs.GetInt ("Sound");

		if (sound == 0) {
			SoundButton.image.sprite = SpriteImages [1];
			Sound_AdsScript.Speaker.enabled = true;
			Sound_AdsScript.Mic.enabled = true;
			PlayerPrefs.SetInt ("Sound", 1);
		} else if (sound == 1) {
			SoundButton.image.sprite = SpriteImages [0];
			Sound_AdsScript.Speaker.enabled = false;
			Sound_AdsScript.Mic.enabled = false;
			PlayerPrefs.SetInt ("Sound", 0);
		}
		PlayerPrefs.Save ();
	}

	public void VibrateCheck(){
		// Turning vibration on gives one vibration as feedback.
		int vibrate = PlayerPrefs.GetInt ("Vibrate");

		if (vibrate == 0) {
			VibrateButton.image.sprite = SpriteImages [3];
			PlayerPrefs.SetInt ("Vibrate", 1);
			Handheld.Vibrate ();
		} else if (vibrate == 1) {
			VibrateButton.image.sprite = SpriteImages [2];
			PlayerPrefs.SetInt ("Vibrate", 0);
		}
		PlayerPrefs.Save ();
	}

	public void OpenTaltezoWebPage(){
		Application.OpenURL ("https://studio.example/");
	}

	public void OpenPlayStore(){
		Application.OpenURL (string.Empty);
	}
}
