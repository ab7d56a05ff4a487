/*
 * While F is held, the clip plays and jumps back to 0.3 s whenever its time reaches 0.6 s, looping
 * that section; releasing F stops it.
 */
using UnityEngine;

public class TrySounds : MonoBehaviour {

	public AudioSource audioSource;
	public float tryFloat=0;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKey (KeyCode.F)) {


						if (audioSource.isPlaying) {
								if (audioSource.time >= 0.6f) {
										audioSource.time = 0.3f;
		
								}
		
										print (audioSource.time);
						} else
								audioSource.Play ();
				}
		if (Input.GetKeyUp (KeyCode.F)) {

			audioSource.Stop ();

		}
		tryFloat = audioSource.time;
	}
}
