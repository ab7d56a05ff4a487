/*
 * Grows an object's scale back toward the scale it had at Awake, then deactivates it. When
 * changeScale is set, Show zeroes the scale. After Show(true), Update adds speed units per second
 * toward the start scale, and within 0.5 of it hides the object with its children.
 */
using UnityEngine;

public class ColliderShow : MonoBehaviour {
	public Vector3 startScale;
	public bool changeScale;
	public bool isShow;

	public float speed;
	// Use this for initialization
	void Awake () {
		startScale = transform.localScale;
		Show(false);
	}
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (isShow && changeScale)
		{
			transform.localScale += Time.deltaTime * (startScale - transform.localScale).normalized * speed;
			if ((startScale - transform.localScale).magnitude < 0.5f)
			{
				Show(false);
				gameObject.SetActiveRecursively(false);
			}
		}
	}

	public void Show (bool StateShow)
	{
		isShow = StateShow;
		if (changeScale)
		{
			transform.localScale = new Vector3(0, 0, 0);
		}
	}
}
