/*
 * Fills the scene with four background tiles 15 units apart at depth 10: the saved CurrentBG
 * prefab at x 0 and 30, and the next prefab, turned by rot, at x 15 and 45. Backgroung needs an
 * entry at CurrentBG + 1.
 */
using UnityEngine;

public class BGInstantiateScript : MonoBehaviour {

	public GameObject[] Backgroung;

	// Use this for initialization
	void Start (){

		Quaternion rot = new Quaternion (0f, 180f, 0f, 0f);

		int bgIndex = PlayerPrefs.GetInt ("CurrentBG");

		Instantiate ( Backgroung[bgIndex] ,new Vector3 ( 0f,0f,10f ), Quaternion.identity );
		Instantiate ( Backgroung[bgIndex] ,new Vector3 ( 30f,0f,10f ), Quaternion.identity );
		Instantiate ( Backgroung[bgIndex+1] , new Vector3 ( 15f,0f,10f ), rot );
		Instantiate ( Backgroung[bgIndex+1] ,new Vector3 ( 45f,0f,10f ), rot );
	}

	// Update is called once per frame
	void Update () {
		
	}

}
