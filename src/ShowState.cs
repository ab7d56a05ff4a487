/*
 * Animates an NGUI sprite. SetShow makes it grow for the first half of showTime, hold, then snap
 * back to its start scale. ToEnd makes it drift toward targetObject while it shrinks, and hides
 * the sprite once it is within one unit. On levels above 3 the sprite is hidden at start.
 */
using UnityEngine;

public class ShowState : MonoBehaviour {
	public GameObject targetObject;

	protected Vector3 startScale;
	public Vector3 scale=new Vector3(1,1,1);


	public float showTime;
	public bool isShow;

	public float nextShowTime;

	protected float addTime;

	public bool isToEnd;
	// Use this for initialization
	void Start () {
		startScale=transform.localScale;
		if(ZGameClass.level>3)
		{
			GetComponent<UISprite>().enabled=false;
		}

	}
	
	// Update is called once per frame
	void Update () {

		//扩大
		Show();
		EndShow();
	}

	private void Show()
	{
		if(!isShow)
		{
			return;
		}

		if(Time.time<nextShowTime-showTime*0.5f)
		{
			// Growth follows the direction from scale to startScale, at startScale's length per
			// second. With scale (1,1,1) and startScale (2,2,2), each axis grows by 2 per second.
			transform.localScale+=startScale.magnitude*(startScale-scale).normalized*Time.deltaTime;
		}
		else 
		{
			if(Time.time<nextShowTime)
			{

			}
			else
			{
				transform.localScale=startScale;
				isShow=false;
			}
		}

	}

	/// <summary>
	/// 返回
	/// </summary>
	private void EndShow()
	{
		if(!isToEnd)
		{
			return;
		}

		// Lerping by deltaTime closes a fixed share of the remaining gap each frame. Movement
		// slows near the target, so the one-unit threshold is used to end it.
		transform.position=Vector3.Lerp(transform.position,targetObject.transform.position,Time.deltaTime);
		transform.localScale=Vector3.Lerp(transform.localScale,new Vector3(0,0,0),Time.deltaTime);

		if(Vector3.Distance(transform.position,targetObject.transform.position)<1f)
		{
			GetComponent<UISprite>().enabled=false;
		}
	}

	public void SetShow()
	{
		isShow=true;
		nextShowTime=Time.time+showTime;
	}

	public void ToEnd()
	{
		isToEnd=true;
	}

}
