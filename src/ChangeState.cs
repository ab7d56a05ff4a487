/*
 * Fades the alpha of an optional UILabel and MeshRenderer material each frame, moving it toward 1
 * or 0 as changeType directs. Callers pick the direction with SetChangeType or jump the value with
 * SetIndext, and SetColorA writes alpha directly. Frame fades and SetIndext only reach the visuals
 * while isChangeA is true.
 */
using UnityEngine;

public class ChangeState : MonoBehaviour {
	
	public enum ChangeType
	{
		Null,
		Add,
		Reduice,
	}
	public bool isChangeA;
	/// <summary>
	/// Current fade value, written as alpha. The bound is checked before stepping, so it can
	/// overshoot: 0.98 plus a 0.05 step gives 1.03.
	/// </summary>
	protected float indext = 0;
	/// <summary>
	/// At 1, a full fade from 0 to 1 takes about one second.
	/// </summary>
	protected float changeSpeed = 1f;
	public ChangeType changeType = ChangeType.Null; 

	public UILabel showLabel;

	public MeshRenderer meshRender;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		UpdateState ();
	}

	void UpdateState()
	{
		switch (changeType) {
		case ChangeType.Add:
			{
				if(indext < 1)
				{
					indext += Time.deltaTime*changeSpeed;
					ChangeIndext(indext);
				}
				break;
			}
		case ChangeType.Reduice:
			{
				if(indext > 0)
				{
					indext -= Time.deltaTime*changeSpeed;
					ChangeIndext(indext);
				}
				break;
			}
		}
	}

	//change things state
	void ChangeIndext(float StateIndext)
	{
		if (isChangeA) {
			//ui
			if(showLabel != null)
			{
				showLabel.color = new Color(showLabel.color.r,showLabel.color.g,showLabel.color.b,StateIndext);
			}
			//model
			if(meshRender != null)
			{
				Color tempColor =meshRender.material.color;
				meshRender.material.color = new Color(tempColor.r,tempColor.g,tempColor.b,StateIndext);
			}
		}


	}
	//change a
	public void SetColorA(float StateIndext)
	{
		//ui
		if(showLabel != null)
		{
			showLabel.color = new Color(showLabel.color.r,showLabel.color.g,showLabel.color.b,StateIndext);
		}
		//model
		if(meshRender != null)
		{
			Color tempColor =meshRender.material.color;
			meshRender.material.color = new Color(tempColor.r,tempColor.g,tempColor.b,StateIndext);
		}
	}
	//set indext
	public void SetIndext(float StateIndext)
	{
		// Applied at once, even when changeType is Null.
		indext = StateIndext;
		ChangeIndext (indext);
	}
	//change type
	public void SetChangeType(ChangeType State)
	{
		changeType = State;
	}
	//change text
	public void SetShowText(string State)
	{
		// Unlike the other methods, this assumes showLabel is set.
		showLabel.text = State;
	}
}
