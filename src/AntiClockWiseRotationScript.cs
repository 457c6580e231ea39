using UnityEngine;

public class AntiClockWiseRotationScript : MonoBehaviour {

	private float r, h;

	// Use this for initialization
	void Start () {
		r = gameObject.transform.rotation.eulerAngles.z;
	}
	
	// Update is called once per frame
	void Update () {
		gameObject.transform.rotation = Quaternion.Euler (0, 0, r);

		// r counts up by one degree per frame and wraps at 360, so the spin rate is tied to frame
		// rate.
		if (r >= 360) {
			r -= 360;
		} else {
			r += 1;
		}
	}
}
