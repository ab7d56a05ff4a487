/*
 * Has empty Start and Update methods, so attaching it changes nothing.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ChangeScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
