using UnityEngine;

public class Sound_AdsScript : MonoBehaviour {

	/// <summary>
	/// Static so HomeScreenScript can switch them; the object's first two audio sources.
	/// </summary>
	public static AudioSource Mic, Speaker;

	// Use this for initialization
	void Start () {
		AudioSource[] sources = gameObject.GetComponents<AudioSource> ();
		Mic = sources [0];
		Speaker = sources [1];
	}
}
