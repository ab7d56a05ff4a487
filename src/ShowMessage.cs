/*
 * Shows a text on a UILabel and fades its alpha for showTime seconds after each ShowText call.
 */
using UnityEngine;

public class ShowMessage : MonoBehaviour
{
	public float showTime;  //要显示文字多少序
	public float showIndext;
	protected float endShowTime;

	public UILabel showText;
	//---------------------------//
	void Start()
	{
	}
	void Update()
	{
		CheckMove();
	}
	void CheckMove()
	{
		if (Time.time < endShowTime)
		{
			showText.color = new Color(showText.color.r, showText.color.g, showText.color.b, showIndext);
			showIndext -= Time.deltaTime;
		}
	}
	public void ShowText(string State)
	{
		endShowTime = Time.time + showTime;
		// Alpha starts at 2 and falls by 1 per second, reaching 0 after two seconds if showTime is
		// that long.
		showIndext = 2;
		showText.text = State;
	}
}
