using UnityEngine;

public class ClockWiseRotationScript : MonoBehaviour {

	private float r, h;

	// Use this for initialization
	void Start () {
		r = -gameObject.transform.rotation.eulerAngles.z;
	}
	
	// Update is called once per frame
	void Update () {
		// Same as AntiClockWiseRotationScript but with the angle negated, so it turns the other
		// way.
		gameObject.transform.rotation = Quaternion.Euler (0, 0, -r);

		if (r >= 360) {
			r -= 360;
		} else {
			r += 1;
		}
	}
}
