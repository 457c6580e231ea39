/*
 * Shop entry for a power-up: shows the owned count stored under PowerUpName every frame, and
 * PowerUpBuy trades powerUpPrice stars for one more, e.g. 1000 stars at price 250 leave 750; short
 * of stars it vibrates if enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class PowerUpBuyScript : MonoBehaviour {

	public Text PowerUpCountText;
	public int powerUpPrice;
	public string PowerUpName;
	private int powerUpCount;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		powerUpCount = PlayerPrefs.GetInt (PowerUpName);
		PowerUpCountText.text = (powerUpCount.ToString()) + "X";
	}

	public void PowerUpBuy(){

		int StarCount = PlayerPrefs.GetInt ("PlayerStars");

		if (StarCount >= powerUpPrice) {
			StarCount -= powerUpPrice;
			PlayerPrefs.SetInt ("PlayerStars", StarCount);
			powerUpCount = PlayerPrefs.GetInt (PowerUpName);
			powerUpCount += 1;
			PlayerPrefs.SetInt (PowerUpName, powerUpCount);
			PlayerPrefs.Save ();		
		} else if(PlayerPrefs.GetInt("Vibrate") == 1){
			Handheld.Vibrate ();
		}
	}
}
