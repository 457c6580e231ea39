using UnityEngine;

public class BGMovementScript : MonoBehaviour {

	private GameObject playerBird;

	// Use this for initialization
	void Start () {
		playerBird = GameObject.FindGameObjectWithTag ("Player");
	}
	
	// Update is called once per frame
	void Update () {
		if (playerBird != null) {
			// Once a tile is 15 units behind the bird it jumps 60 forward, past the other three
			// tiles, e.g. x 0 becomes 60.
			if ((playerBird.transform.position.x - transform.position.x) > 15f) {
				Vector3 BGPos = new Vector3 (transform.position.x+60f, transform.position.y, transform.position.z);
				transform.position = BGPos;
			}
		}
	}
}
