/*
 * Shows speech bubbles over a notice board while a player is near it. StartShow boards begin
 * switched on. Other boards are switched on when a Player-tagged collider enters and off when it
 * leaves. Each frame, Update starts ShowTextTime if no run is active and plays the animation while
 * showing is on. The coroutine clears isShow when it finishes, so the next frame starts another
 * run. A run that is under way still completes after the player leaves.
 */
using UnityEngine;
using System.Collections;

public class BulletinBoard : MonoBehaviour
{
	public BulletinBoardType bulletinBoardType;
	public float showTime;
	public float nextShowTime;
	public bool canShow;
	public bool isShow;
	
	public ShowSay showSay;
	public Animation ani;

	// Use this for initialization
	void Start ()
	{
		if (showSay == null)
		{
			showSay = FindObjectOfType (typeof(ShowSay)) as ShowSay;
		}
		if (bulletinBoardType == BulletinBoardType.StartShow)
		{
			canShow = true;
		}
	}
	// Update is called once per frame
	void Update ()
	{
		if (canShow)
		{
			if (!isShow)
			{
				isShow = true;
				StartCoroutine("ShowTextTime");
			}
		}
		if (canShow)
		{
			ani.Play();
		}
	}
	
	IEnumerator ShowTextTime ()
	{
		yield return null;
		switch (bulletinBoardType)
		{
			case BulletinBoardType.StartShow:
				string[] nowShowText = ShowText.GetBulletinBoardStartText(ZGameClass.level, (int)ZGameClass.gameLanguage);
				for (int i = 0; i < nowShowText.Length; i++) {
					showSay.ShowTexts(gameObject, nowShowText[i], showTime);
					yield return new WaitForSeconds(showTime);
				}
				break;
			case BulletinBoardType.MiddleShow:
				string[] nowMiddText = ShowText.GetBulletinBoardText((int)ZGameClass.gameLanguage);
				int nowRandom = Random.Range(0, nowMiddText.Length);
				showSay.ShowTexts(gameObject, nowMiddText[nowRandom], showTime);
				// The extra three seconds leave a pause after a random message before the next
				// cycle begins.
				yield return new WaitForSeconds(showTime + 3);
				break;
		}
		isShow = false;
	}

	public void OnTriggerEnter (Collider Other)
	{
		if (Other.tag == "Player")
		{
			canShow = true;
		}
	}

	public void OnTriggerExit (Collider Other)
	{
		if (Other.tag == "Player")
		{
			canShow = false;
		}
	}
}
