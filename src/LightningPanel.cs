/*
 * Drives one lightning quad through its material. Show places the quad and sets isShow, so each
 * Update holds the shader's _Value and the _StartColor alpha at 1; EndShow clears the flag and
 * sets both to zero.
 */
using UnityEngine;

public class LightningPanel : MonoBehaviour {

	public MeshRenderer meshRender;
	
	public float showValue;

	public bool isShow;

	void Start () {
		meshRender=GetComponent<MeshRenderer>();
	}

	public void Update () {

		if(isShow)
		{
			showValue+=Time.deltaTime*5;
			if(showValue<=1)
			{
				showValue=1;
				meshRender.material.SetFloat("_Value",showValue);
			}
			else
			{
				meshRender.material.SetFloat("_Value",1);
				float newAlpha=1;
				meshRender.material.SetColor("_StartColor",new Color(0,0,0,newAlpha));
			}
		}
	}

	public void  Show(Vector3 State)
	{
		isShow=true;
		this.transform.position=State;
		showValue=1;
	}

	public void EndShow()
	{

		isShow=false;
		meshRender.material.SetFloat("_Value",0);
		meshRender.material.SetColor("_StartColor",new Color(0,0,0,0));
	}
}
