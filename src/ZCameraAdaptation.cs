/*
 * Widens the orthographic camera view at start on screens narrower than the design aspect, so the
 * design width stays in view.
 */
using UnityEngine;

public class ZCameraAdaptation : MonoBehaviour
{
	public Vector2 normalSize;
	public Vector2 targetSize;
	
	public Vector2 scaleSize;
	
	
	public float cameraScale;
	
	[ContextMenu("GetScreenSize")]
	void GetScreenSize()
	{
		
	}
	
	// Use this for initialization
	void Start ()
	{
		targetSize = new Vector2(Screen.width, Screen.height);
		
		scaleSize = new Vector2(normalSize.x * targetSize.y / normalSize.y, targetSize.y);
		
		
		// For example, design 960x640 on a 1024x768 screen gives 960*768/640 = 1152, so the scale
		// is 1152/1024 = 1.125 and the orthographic size grows by that.
		float NowScale = scaleSize.x / targetSize.x;
		
		cameraScale = NowScale;
		
		
		
		if ((normalSize.x / normalSize.y) > (targetSize.x / targetSize.y))
		{
			
			camera.orthographicSize = camera.orthographicSize * NowScale;
		}
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
