/*
 * Spawns the CurrentBG background at x 0 and the next prefab, turned by rot, at x 15, and offers
 * scene loads for the shop and the game after a one second delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PowerUpScreenScript : MonoBehaviour {

	public GameObject[] Backgroung;

	// Use this for initialization
	void Start () {

		// Backgroung needs an entry at CurrentBG + 1.
		int bgIndex = PlayerPrefs.GetInt ("CurrentBG");

		Quaternion rot = new Quaternion (0f, 180f, 0f, 0f);

		Instantiate ( Backgroung[bgIndex] ,new Vector3 ( 0f,0f,10f ), Quaternion.identity );
		Instantiate ( Backgroung[bgIndex+1] , new Vector3 ( 15f,0f,10f ), rot );

	}

	void LoadShopLevel(){
		StartCoroutine ("LoadingShopCoroutine");
	}

	IEnumerator LoadingShopCoroutine(){
		yield return new WaitForSeconds (1f);
		Application.LoadLevel ("ShopScene");
	}

	void LoadGameLevel(){
		StartCoroutine ("LoadingGameLevelCoroutine");
	}

	IEnumerator LoadingGameLevelCoroutine(){
		yield return new WaitForSeconds (1f);
		Application.LoadLevel ("GameScene");
	}
}
