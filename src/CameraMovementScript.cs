using UnityEngine;

public class CameraMovementScript : MonoBehaviour {

	private GameObject playerBird;
	private float distanceGap;

	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () {
		// The player is searched for until found; the camera stays 2 units ahead on x.
		if (playerBird == null) {
			playerBird = GameObject.FindGameObjectWithTag ("Player");
			distanceGap = 2.0f;
		}
		Vector3 cameraPos = new Vector3 ( playerBird.transform.position.x + distanceGap, transform.position.y, transform.position.z);
		transform.position = cameraPos;
	}
}
