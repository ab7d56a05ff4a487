using UnityEngine;

public class ZChangeState : ZState
{
	public float speed = 1;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
		CheckShow();
	}
	
	void CheckShow()
	{
		transform.localScale = Vector3.Lerp(transform.localScale, haveState[0].scale, Time.deltaTime * speed);
	}
	public void Show()
	{
		transform.localScale = haveState[1].scale;
	}
}
