/*
 * Pops up floating damage or healing numbers near a given point, drawn with pooled UILabel copies.
 * SetShowHurt reuses the first ShowHurt entry not in use and clones the label prefab only when all
 * entries are busy. Update lifts each active label upward and, after its endTime, blanks it and
 * returns it to the pool.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ShowGUIText : MonoBehaviour
{
	public Camera formCamera;
	public Camera toCamera;
	public float showTime;
	public UILabel showLabelPrefabes;
	public List<ShowHurt> showHurt = new List<ShowHurt>();
	public float upSpeed = 1f;
	public float randomRange = 1f;
	//---------------------------//
	void Start()
	{
	}
	void Update()
	{
		CheckShowHurt();
	}
	void CheckShowHurt()
	{
		for (int i = 0; i < showHurt.Count; i++)
		{
			if (Time.time > showHurt[i].endTime && showHurt[i].isUese)
			{
				showHurt[i].isUese = false;
				showHurt[i].SetLabelText(string.Empty);
			}
			if (showHurt[i].isUese)
			{
				showHurt[i].showLabel.transform.position += Vector3.up * Time.deltaTime * upSpeed;
			}
		}
	}
	public void SetShowHurt(Vector3 FormVector3, float Hurt)
	{
		Vector3 ToVector = FormVector3;
		
		// Random x and y offsets spread several numbers from the same point apart instead of
		// drawing them on top of each other.
		float randomX = UnityEngine.Random.Range(-randomRange, randomRange);
		float randomY = UnityEngine.Random.Range(-randomRange, randomRange);
		ToVector.x += randomX;
		ToVector.y += randomY;
		ToVector.z = -3f;

		bool isState = false;
		for (int i = 0; i < showHurt.Count; i++)
		{
			if (showHurt[i].Show(Time.time + showTime, ToVector, Hurt))
			{
				isState = true;
				break;
			}
		}
		if (!isState)
		{
			UILabel nowLabel = Instantiate(showLabelPrefabes) as UILabel;
			// The clone takes the prefab's parent and local scale so it renders in the same UI
			// hierarchy at the same size.
			nowLabel.transform.parent = showLabelPrefabes.transform.parent;
			nowLabel.transform.localScale = showLabelPrefabes.transform.localScale;

			ShowHurt nowShow = new ShowHurt(nowLabel);
			showHurt.Add(nowShow);
			// This call cannot fail, since a new entry starts unused.
			nowShow.Show(Time.time + showTime, ToVector, Hurt);
		}
	}
}

public class ShowHurt
{
	public bool isUese;
	public UILabel showLabel;
	public float endTime;
	public float showTime;

	public ShowHurt(UILabel ShowLabel)
	{
		showLabel = ShowLabel;
	}
	/// <summary>
	/// Returns false without changes while the label is still in use, which is how SetShowHurt
	/// finds a free slot.
	/// </summary>
	public bool Show(float EndTime, Vector3 ShowPoint, float Hurt)
	{
		if (!isUese)
		{
			endTime = EndTime;
			showLabel.transform.position = ShowPoint;
			// Zero and positive values get a plus sign in green; negatives are red and already
			// carry their minus sign, so -12 shows as "-12".
			if (Hurt >= 0)
			{
				showLabel.text = "+" + Hurt;
				showLabel.color = Color.green;
			}
			else
			{
				showLabel.text = string.Empty + Hurt;
				showLabel.color = Color.red;
			}

			isUese = true;
			return true;
		}
		return false;
	}
	public void SetLabelText(string ShowText)
	{
		showLabel.text = ShowText;
	}
}
