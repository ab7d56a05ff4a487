/*
 * Allows the screen to auto-rotate to upside-down portrait, set once at start.
 */
using UnityEngine;

public class ChangeScreen : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Screen.autorotateToPortraitUpsideDown = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
