/*
 * Shows a localized information label chosen by showIndext. Show activates the object for five
 * seconds, after which Update deactivates it; Close hides it at once.
 */
using UnityEngine;

public class ShowInformation : MonoBehaviour {
	public int showIndext;
	public UILabel showInf;

	protected float endShowTime;

	// Use this for initialization
	void Start () {
		showInf.text=ShowText.GetPlayerInformation((int)ZGameClass.gameLanguage,showIndext);
	}
	
	// Update is called once per frame
	void Update () {

		if(Time.time>endShowTime)
		{
			if(gameObject.active)
			{
				gameObject.SetActiveRecursively(false);
			}
		}
	}

	public void Show()
	{
		gameObject.SetActiveRecursively(true);
		endShowTime=Time.time+5;
	}

	public void Close()
	{
		gameObject.SetActiveRecursively(false);
	}
}
