/*
 * Makes a group of allies walk off sideways after a short scripted exchange. A collider carrying a
 * Men-type PlayersProperty that enters the trigger starts StartBack. StartBack points the camera
 * at the first ally, shows four lines of text above it one second apart, and then sets isBackMove.
 * From then on, Update pushes every ally's controller by moveSpeed along x each frame. Half a
 * second later it calls ShowBoss(false).
 */
using UnityEngine;
using System.Collections;

public class BackNpc : MonoBehaviour {

	public float moveSpeed;
	public PositionMove[] backNpc;
	public bool isBackMove;
	public ShowSay showSay;
	
	// Use this for initialization
	void Start ()
	{
		showSay = FindObjectOfType (typeof(ShowSay)) as ShowSay;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (isBackMove)
		{
			for (int i = 0; i < backNpc.Length; i++) {
				backNpc[i].controller.Move(new Vector3(moveSpeed, 0, 0));
			}
		}
	}

	void OnTriggerEnter (Collider Other)
	{
		PlayersProperty showPlayersProperty = Other.gameObject.GetComponent<PlayersProperty>();
		if (showPlayersProperty && showPlayersProperty.playerType == PlayerType.Men && !isBackMove)
		{
			Debug.Log("OnTriggerEnter");
			StartCoroutine("StartBack");
		}
	}

	IEnumerator StartBack ()
	{
		PlayTeaching showPlayTeaching = FindObjectOfType (typeof(PlayTeaching)) as PlayTeaching;
		CameraMove cameraMove = FindObjectOfType (typeof(CameraMove)) as CameraMove;
		if (showPlayTeaching)
		{
			StartCoroutine(showPlayTeaching.WiatTimeShow(4.5f));
		}
		cameraMove.ShowBoss(backNpc[0].gameObject, true);
		// Text indices 0 to 3 are shown in turn, each for one second, matching the one-second
		// wait.
		for (int i = 0; i < 4; i++) {
			string showText = ShowText.GetLevelOneText((int)ZGameClass.gameLanguage, i);
			Debug.Log("StartBack:" + i + "   " + showText);
			showSay.ShowTexts(backNpc[0].gameObject, showText, 1);
			yield return new WaitForSeconds(1);
		}
		isBackMove = true;
		yield return new WaitForSeconds(0.5f);
		cameraMove.ShowBoss(false);
	}
}
