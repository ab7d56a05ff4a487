/*
 * Blinks a mesh on and off for lightTime seconds each time PositionMove raises its light event,
 * then leaves it hidden.
 */
using UnityEngine;

public class ShowLight : MonoBehaviour
{
	public bool isShow;
	public MeshRenderer meshRenderer;
	public float lightTime = 0.5f;
	public float changeTime = 0.1f;
	public float lightAddTime;
	public float endTime;
	public PositionMove positionMove;
	//---------------------------//
	void Start()
	{
		positionMove.LightShowEvent += new PositionMove.LightShowDelegate(ShowLightTime);
	}
	void Update()
	{
		if (isShow)
		{
			if (Time.time < endTime)
			{
				// The renderer toggles roughly once per changeTime, so 0.5 s at 0.1 s gives about
				// four or five toggles.
				if (lightAddTime > changeTime)
				{
					lightAddTime = 0;
					meshRenderer.enabled = !meshRenderer.enabled;
				}
				lightAddTime += Time.deltaTime;
			}
			else if (isShow)
			{
				isShow = !isShow;
				meshRenderer.enabled = false;
			}
		}
	}
	public void ShowLightTime()
	{
		isShow = true;
		endTime = Time.time + lightTime;
	}
}
