/*
 * Lets the player equip one of two power-ups that share one equip key, which holds the equipped
 * PowerUpNumber or -1; equipping takes one from the stored count, and swapping returns one to the
 * other.
 */
using UnityEngine;
using UnityEngine.UI;

public class PowerUpSelectScript : MonoBehaviour {

	public int PowerUpNumber, OtherPowerUpNumber;
	public string PowerUpName, OtherPowerUpName, EquipPowerUpName;
	public Text PowerUpCountText;
	public Text PowerUpButtonText, OtherPowerUpButtonText;

	private int powerUpCount;

	// Use this for initialization
	void Start () {
		// Clears any equipped power-up when this screen opens, so only a choice made here reaches
		// the run; one equipped and not played gives its charge back.
		int Equiped = PlayerPrefs.GetInt (EquipPowerUpName);
		// HasKey is needed because a missing key reads 0, which would look like an equipped
		// power-up numbered 0; any value other than PowerUpNumber is credited to the other
		// power-up.
		if (PlayerPrefs.HasKey (EquipPowerUpName) && Equiped != -1) {
			string EquipedName = Equiped == PowerUpNumber ? PowerUpName : OtherPowerUpName;
			PlayerPrefs.SetInt (EquipedName, PlayerPrefs.GetInt (EquipedName) + 1);
		}
		// If another instance shares the key, whichever starts later finds -1 and refunds nothing.
		PlayerPrefs.SetInt (EquipPowerUpName, -1);
	}
	
	// Update is called once per frame
	void Update () {
		powerUpCount = PlayerPrefs.GetInt (PowerUpName);
		PowerUpCountText.text = (powerUpCount.ToString()) + "X";
	}

	public void OnPowerUpSelect(){
		int ToEquip = PlayerPrefs.GetInt (EquipPowerUpName);

		if (PlayerPrefs.GetInt(PowerUpName)>0) {
			// Nothing happens with no charges left or when this power-up is already equipped. E.g.
			// counts 2 here and 1 for the other, with the other equipped, become 1 and 2.
			if (ToEquip == -1) {
				int powerUp = PlayerPrefs.GetInt (PowerUpName);
				powerUp -= 1;
				PlayerPrefs.SetInt (PowerUpName, powerUp);
				PlayerPrefs.SetInt (EquipPowerUpName, PowerUpNumber);
				PlayerPrefs.Save ();
				PowerUpButtonText.text = "Equiped";
			} else if (ToEquip == OtherPowerUpNumber) {
				int OtherPowerUp = PlayerPrefs.GetInt (OtherPowerUpName);
				OtherPowerUp += 1;
				OtherPowerUpButtonText.text = "Use";
				PlayerPrefs.SetInt (OtherPowerUpName, OtherPowerUp);
				// OtherPowerUp is reused here for this power-up's count.
				OtherPowerUp = PlayerPrefs.GetInt (PowerUpName);
				OtherPowerUp -= 1;
				PlayerPrefs.SetInt (PowerUpName, OtherPowerUp);
				PlayerPrefs.SetInt (EquipPowerUpName, PowerUpNumber);
				PlayerPrefs.Save ();
				PowerUpButtonText.text = "Equiped";
			}
		}
	}

	public void PauseOff(){
		PowerUpButtonText.text = "Use";
	}

	public void LoadGameLevel(){
		Application.LoadLevel ("GameScene");
	}

	public void LoadHomeLevel(){
		Application.LoadLevel ("HomeScene");
	}
}
