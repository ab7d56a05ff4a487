/*
 * Moves a marker mesh to the world point under the cursor on each right-click and, when
 * isChangeScale is set, shrinks it from full size to nothing over about half a second. Once showA
 * drops below zero, the scale is forced to zero a single time, guarded by isChangeZero.
 */
using UnityEngine;

public class PressDown : MonoBehaviour
{
	public Camera rayCamera;
	public ParticleSystem showPressParticle;
	public GameObject meshRender;
	public float showA;
	protected Vector3 startScale;
	public bool isChangeColor;
	public bool isChangeScale;
	public bool isChangeZero = true;
	//---------------------------//
	void Start()
	{
		startScale = meshRender.transform.localScale;
	}
	void Update()
	{
		CheckPressDown();
		if (showA >= 0)
		{
			showA -= Time.deltaTime * 2f;
			if (isChangeColor)
			{
			}
			if (isChangeScale)
			{
				meshRender.transform.localScale = startScale * showA;
			}
		}
		else if (isChangeZero)
		{
			isChangeZero = false;
			meshRender.transform.localScale = startScale * 0;
		}
	}
	public void CheckPressDown()
	{
		if (Input.GetMouseButtonDown((int)MouseDown.Right))
		{
			Vector3 checkVector = rayCamera.ScreenToWorldPoint(Input.mousePosition);
			meshRender.transform.position = new Vector3(checkVector.x, checkVector.y, meshRender.transform.position.z);
			showA = 1f;
			isChangeZero = true;
		}
	}
}
