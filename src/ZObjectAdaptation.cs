/*
 * On Awake, divides the x scale so a design aspect fits the screen. For example, normalSize 16x9
 * on an 800x600 screen gives a scaleSize.x of about 1066.7 and a scale of about 1.333, and x is
 * divided by that.
 */
using UnityEngine;

public class ZObjectAdaptation : MonoBehaviour {
	public Vector2 normalSize;
	public Vector2 targetSize;
	public Vector2 scaleSize;
	void Awake () {
		targetSize = new Vector2 (Screen.width, Screen.height);
		scaleSize = new Vector2 (normalSize.x * targetSize.y / normalSize.y, targetSize.y);
		float scale = scaleSize.x / targetSize.x;
		Vector3 temp = transform.localScale;
		temp.x /= scale;
		transform.localScale = temp;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
