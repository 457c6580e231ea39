using UnityEngine;
using UnityEngine.UI;

public class StarsCounterScript : MonoBehaviour {

	Text CoinCountText;

	// Use this for initialization
	void Start () {
		CoinCountText = gameObject.GetComponent ("Text") as Text;
		// Sets the key to 0 when missing so the wallet exists before any purchase.
		if (!PlayerPrefs.HasKey ("PlayerStars")) {
			PlayerPrefs.SetInt ("PlayerStars", 0);
		}
	}
	
	// Update is called once per frame
	void Update () {
		CoinCountText.text = PlayerPrefs.GetInt ("PlayerStars").ToString ();
	}
}
