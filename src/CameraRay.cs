/*
 * Moves a particle effect to the scene point under a click or tap and replays it there. A held
 * left mouse button repeats this every frame, while a touch counts only in the frame it begins.
 * Rays reach 10000 units, and nothing happens when they hit no collider.
 */
using UnityEngine;
[ExecuteInEditMode]
public class CameraRay : MonoBehaviour {

	public new Camera camera;
	public ParticleSystem moveObject;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (!camera)
		{
			camera = GetComponent<Camera>();
		}
		if (Input.GetMouseButton(0))
		{
			Ray ray = camera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hitInfo;
			if(Physics.Raycast(ray, out hitInfo, 10000))
			{
				moveObject.transform.position = hitInfo.point;
				moveObject.Play();
			}
		}
		for (int i = 0; i < Input.touchCount; i++) {
			if (Input.touches[i].phase == TouchPhase.Began)
			{
				Ray ray = camera.ScreenPointToRay(Input.touches[i].position);
				RaycastHit hitInfo;
				if(Physics.Raycast(ray, out hitInfo, 10000))
				{
					moveObject.transform.position = hitInfo.point;
					moveObject.Play();
				}
			}
		}
	}
}
