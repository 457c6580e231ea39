using UnityEngine;
using UnityEngine.UI;

public class CoinMagnetScript : MonoBehaviour {

	public Sprite Coin500Sprite,Coin1000Sprite;
	public Image CoinMagnetImage;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Polled every frame so the icon follows the magnet level of the run, which BirdMovementScript
		// takes from "EquipSMAG" at its Start; with -1 the sprite is left unchanged.
		if (BirdMovementScript.StarsMagnetNumber == 0) {
			CoinMagnetImage.sprite = Coin500Sprite;
		} else if (BirdMovementScript.StarsMagnetNumber == 1) {
			CoinMagnetImage.sprite = Coin1000Sprite;
		}
	}
}
