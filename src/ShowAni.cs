/*
 * Cycles a mesh through a list of textures at speed frames per second and shows a localized buy
 * prompt. SetShowIndext switches the ZState between its first two states and sets the label. For
 * -1 it hides the mesh, except on levels 0 and 1. The value passed in becomes the current frame
 * index.
 */
using UnityEngine;

public class ShowAni : MonoBehaviour {

	public MeshRenderer meshRenderer;

	public Texture2D[] showTexture;
	public float speed;
	protected float addTime;
	public int indext;

	public ZState showState;

	public UILabel showBuyLabel;

	public bool isControl=true;
	// Use this for initialization
	void Start () {

		if(isControl)
			showBuyLabel.text=ShowText.GetBuyPlayer((int)ZGameClass.gameLanguage);
	}
	
	// Update is called once per frame
	void Update () {

		addTime+=Time.deltaTime;

		// With speed 4 each frame lasts 0.25 seconds. With speed 0 the threshold is infinite, so
		// the frame never advances.
		if(addTime>(1/speed))
		{
			addTime=0;
			indext++;
			if(indext==showTexture.Length)
			{
				indext=0;
			}
			meshRenderer.material.mainTexture=showTexture[indext];
		}
	}

	public void SetShowIndext(int State)
	{
		if(State!=-1)
		{
			showState.SetObjectState(showState.haveState[0]);
			meshRenderer.gameObject.SetActiveRecursively(true);
			showBuyLabel.text=ShowText.GetBuyPlayer((int)ZGameClass.gameLanguage);
		}
		else
		{
			showState.SetObjectState(showState.haveState[1]);
			showBuyLabel.text=string.Empty;

		if(ZGameClass.level==0||ZGameClass.level==1)
		{
			meshRenderer.gameObject.SetActiveRecursively(true);
		}
		else
		{
			meshRenderer.gameObject.SetActiveRecursively(false);
		}
		}


		// Passing -1 makes the next tick show frame 0, because Update increments the index before
		// it reads the array.
		indext=State;
	}
}
