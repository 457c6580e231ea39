/*
 * Labels and handles a shop item button: the key "Current" + ItemName holds the selected item
 * number, and ItemName + number holds 1 once that item is owned.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemBuyGUIScript : MonoBehaviour {

	public string ItemName;
	public int DisplayedItemNumber;

	private Text actionText;

	// Use this for initialization
	void Start () {
		actionText = gameObject.GetComponent ("Text") as Text;
	}
	
	// Update is called once per frame
	void Update () {
		// Checked every frame, so the vertical label follows choices made through other buttons:
		// selected first, then not owned (BUY), then owned (Select).
		if (PlayerPrefs.GetInt ("Current" + ItemName) == DisplayedItemNumber) {
			actionText.text = "S\ne\nl\ne\nc\nt\ne\nd";
		} else if (PlayerPrefs.GetInt (ItemName + DisplayedItemNumber) == 0) {
			actionText.text = "B\nU\nY";
		} else {
			actionText.text = "S\ne\nl\ne\nc\nt";
		}
	}

	public void OnClick (int DisplayedItemPrice){

		int StarCount = PlayerPrefs.GetInt ("PlayerStars");
		int Item = PlayerPrefs.GetInt (ItemName + DisplayedItemNumber);

		if (Item == 1) {
			actionText.text = "S\ne\nl\ne\nc\nt";
			PlayerPrefs.SetInt ("Current"+ItemName, DisplayedItemNumber);
		}
		else if(StarCount >= DisplayedItemPrice){
			StarCount -= DisplayedItemPrice;
			PlayerPrefs.SetInt ("PlayerStars", StarCount);
			PlayerPrefs.SetInt ("Current"+ItemName, DisplayedItemNumber);
			PlayerPrefs.SetInt (ItemName+DisplayedItemNumber,1);
		} else if(PlayerPrefs.GetInt("Vibrate") == 1){
			Handheld.Vibrate ();
		}

		PlayerPrefs.Save ();
	}
}
