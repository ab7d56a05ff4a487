/*
 * Drives a fixed set of labels that flash a value change and drift while fading.
 * ChangeShowType.Start records each label's resting position. Show resets the label to that
 * position and sets its text, colour and direction. CheckMove, called every frame by
 * ShowGoldChange, lowers the alpha with showIndext until it goes negative.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class ChangeShowType
{
	public UILabel showLabel;
	public float speed;
	public float showIndext;
	public Vector3 startPosition;

	public void Start()
	{
		startPosition = showLabel.transform.position;
	}
	public void CheckMove()
	{
		if (showIndext >= 0)
		{
			showIndext -= Time.deltaTime;
			showLabel.color = new Color(showLabel.color.r, showLabel.color.g, showLabel.color.b, showIndext);
			showLabel.transform.position += new Vector3(0, speed * Time.deltaTime, 0);
		}
	}
	public void Show(float ShowIndext, int ShowValue)
	{
		showIndext = ShowIndext;
		// Positive values rise in green with a plus sign; zero and negative values sink in red, so
		// -30 shows as "-30" and moves down.
		if (ShowValue > 0)
		{
			speed = Mathf.Abs(speed);
			showLabel.text = "+" + ShowValue;
			showLabel.color = Color.green;
		}
		else
		{
			speed = -Mathf.Abs(speed);
			showLabel.text = string.Empty + ShowValue;
			showLabel.color = Color.red;
		}
		showLabel.transform.position = startPosition;
	}
}

public class ShowGoldChange : MonoBehaviour
{
	public List<ChangeShowType> showList = new List<ChangeShowType>();
	//---------------------------//
	void Start()
	{
		for (int i = 0; i < showList.Count; i++)
		{
			showList[i].Start();
		}
	}
	void Update()
	{
		for (int i = 0; i < showList.Count; i++)
		{
			showList[i].CheckMove();
		}
	}
	public void ChangeShow(int Indext, float ShowIndext, int ShowValue)
	{
		showList[Indext].Show(ShowIndext, ShowValue);
	}
}
