/*
 * When isChange is ticked, turns the camera into an orthographic view of size 10 at (0, 1, -10)
 * and removes its AudioListener. isChange is cleared afterwards, so each tick applies once. Awake
 * sets depth to -100 and disables the camera.
 */
using UnityEngine;
[ExecuteInEditMode]
public class ChangeMainCamera : MonoBehaviour
{
	
	public bool isChange;
	public new Camera camera;
	public AudioListener listener;
	
	void Awake ()
	{
		if (!camera)
		{
			camera = GetComponent<Camera>();
		}
		camera.depth = -100;
		camera.enabled = false;
		camera.enabled = false;
	}
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (!camera)
		{
			camera = GetComponent<Camera>().camera;
		}
		if (isChange)
		{
			ChangeCamera();
			isChange = false;
		}
	}
	
	void ChangeCamera ()
	{
		camera.orthographic = true;
		camera.orthographicSize = 10;
		camera.transform.position = new Vector3(0, 1, -10);
		listener = camera.GetComponent<AudioListener>();
		if (listener)
		{
			DestroyImmediate(listener);
		}
	}
}
