/*
 * Makes this object speak lines of text once the player enters its trigger, or returns to the main
 * menu when showIndext is -1. While canShow is set, Update restarts the StartShow coroutine each
 * time a cycle ends, so the lines repeat in a loop.
 */
using UnityEngine;
using System.Collections;

public class PlayerShow : MonoBehaviour
{
	//玩家是否在说话
	public bool	isShow;
	protected float nextShowTime;
	public int showIndext;
	public ShowSay showSay;
	public bool canShow;
	public float showTime = 3f; //每句话展示3秒钟
	public float intervalTime = 3f; //展示完之后隔3秒钟再说话
	//---------------------------//
	void Start()
	{
		if (showSay == null)
		{
			showSay = FindObjectOfType(typeof(ShowSay)) as ShowSay;
		}
	}
	void Update()
	{
		CheckShow();
	}
	void CheckShow()
	{
		if (!canShow)
		{
			return;
		}
		if (!isShow)
		{
			StartCoroutine("StartShow");
		}
	}
		IEnumerator StartShow()
		{
			// Set before the first yield so that CheckShow, which runs every frame, does not start
			// a second coroutine while this one is still running.
			isShow = true;
			
			string[] nowShow = ShowText.GetEndPlayerShow(showIndext, (int)ZGameClass.gameLanguage);
			for (int i = 0; i < nowShow.Length; i++)
			{
				showSay.ShowTexts(gameObject, nowShow[i], showTime);
				yield return new WaitForSeconds(showTime);
			}
			yield return new WaitForSeconds(intervalTime);
			isShow = false;
		}

	public void OnTriggerEnter(Collider Other)
	{
		if (Other.tag == "Player")
		{
			if (showIndext == -1)
			{
				ZGameClass.SetGameState((int)GameStateType.Menu);
				ZGameClass.menuShowPanel = (int)UIPanelType.Main;
				ZGameClass.LoadScene(Scenes.Menu.ToString());
			}
			else
			{
				canShow = true;
			}
		}
	}
}
