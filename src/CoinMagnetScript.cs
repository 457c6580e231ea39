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
		// Polled every frame so the icon follows the equipped magnet level; with -1 the sprite is
		// left unchanged.
		if (PlayerPrefs.GetInt ("EquipSMAG") == 0) {
			CoinMagnetImage.sprite = Coin500Sprite;
		} else if (PlayerPrefs.GetInt ("EquipSMAG") == 1) {
			CoinMagnetImage.sprite = Coin1000Sprite;
		}
	}
}
