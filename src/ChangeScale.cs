/*
 * Grows an object from zero back to its own scale. StartShow records the scale and zeroes it.
 * Update then lerps with a factor rising by 2 per second, and snaps to full size once within 0.2.
 */
using UnityEngine;

public class ChangeScale : MonoBehaviour {

	public Vector3 startScale;
	public bool isShow;
	protected float addTime;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (isShow)
		{
			transform.localScale = Vector3.Lerp(new Vector3(0, 0, 0), startScale, addTime);
			addTime += Time.deltaTime * 2;
			if ((transform.localScale - startScale).magnitude < 0.2f)
			{
				isShow = false;
				transform.localScale = startScale;
			}
		}
	}

	public void StartShow ()
	{
		isShow = true;
		addTime = 0;
		startScale = transform.localScale;
		transform.localScale = new Vector3(0, 0, 0);
	}
}
