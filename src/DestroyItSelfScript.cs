/*
 * Checks once a second, by a coroutine that starts itself again: during a head start or GetLife,
 * objects at x up to headStartDistance + 5 move to layer 8, and objects over 125 units behind the
 * player are destroyed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DestroyItSelfScript : MonoBehaviour {

	private GameObject playerBird;

	// Use this for initialization
	void Start () {
		StartCoroutine ("CheckUpdate");
	}
	
	IEnumerator CheckUpdate(){

		if (playerBird == null) {
			playerBird = GameObject.FindGameObjectWithTag ("Player");
		}

		if (BirdMovementScript.headStart || BirdMovementScript.GetLife) {
			if (transform.position.x <= BirdMovementScript.headStartDistance + 5) {
				gameObject.layer = 8;
			}
		}
		if ((playerBird.transform.position.x - transform.position.x) > 125f ) {
			StartCoroutine ("DestroyObject");
		}

		yield return new WaitForSeconds(1f);
		StartCoroutine ("CheckUpdate");

	}

	 IEnumerator DestroyObject(){
		Destroy (gameObject);
		yield return null;
	}
}
