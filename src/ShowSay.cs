/*
 * Places speech bubbles over characters on the NGUI layer by projecting world positions through
 * the main camera into the GUI camera. Update hides the player and enemy bubbles when their time
 * expires and keeps them over their characters. Every seven seconds it gives the enemy a random
 * line for the level type. SetSayText limits player lines to one per intervalTime unless forced.
 * HitTypeMove forces a hint if the player has not moved after 1.1 seconds. ShowTexts serves more
 * bubbles from a pool that grows when every slot is busy.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShowSay : MonoBehaviour {

	public float intervalTime=5;
	public float endShowTime;
	public bool canShow=true;
	public bool isShow;


	public Camera fromMainCamera;
	public Camera toGUICamera;
	public GameObject player;
	public GameObject meshBg;
	public UILabel showSayLabel;
	public SceneStart sceneStart;
	public PlayerControl playerControl;

	public float nextShowPlayerTime;


	public bool isShowEnemy;
	public UILabel enemySayLabel;
	public GameObject enemyObject;
	public GameObject enemyShow;
	public float enemyEndShowTime;
	public float nextEnemyShowTime;
	public bool isGun;

	public List<ShowSayType> showSayList=new List<ShowSayType>();

	public GameObject showSayBgPerfabs;

	public UILabel showSayLabelPrefabs;
	// Use this for initialization
	void Start () {

		// Starts with the first player from SceneStart; SetShowPlayer can replace it later.
		player=sceneStart.havePlayrObject[0];

		if(playerControl!=null)
		{
			// With this subscription, every hit-type move event schedules the 1.1-second stillness
			// check.
			playerControl.HitTypeMoveEvent+=HitTypeMove;
		}

	}
	
	// Update is called once per frame
	void Update () {
		//是否显示
		if(isShow)
		{
			//是否结束
			if(Time.time>endShowTime)
			{
				isShow=false;
				showSayLabel.text=string.Empty;
				meshBg.SetActiveRecursively(false);
			}	
			UpdatePosition();
		}

		//怪物
		if(isShowEnemy)
		{
			//是否结束
			if(Time.time>enemyEndShowTime)
			{
				isShowEnemy=false;
				enemySayLabel.text=string.Empty;
				enemyShow.SetActiveRecursively(false);
			}	
			// UpdatePosition moves both the player bubble and the enemy bubble, so it runs twice
			// in a frame when both are showing.
			UpdatePosition();
		}


		// While isGun is set or on level 0 the timer is not renewed, so this check repeats every
		// frame until it can run.
		if(Time.time>nextEnemyShowTime)
		{
			if(!isGun)
			{
				if(ZGameClass.level!=0)
				{
					string[] showText=ShowText.NpcLevelText((int)LevelOptation.LevelTypes[ZGameClass.level],(int)ZGameClass.gameLanguage);
					// If the level type has no lines, the seven-second timer still resets but
					// nothing is shown.
					if(showText.Length>0)
					{
						SetEnemySayText(showText[Random.Range(0,showText.Length)]);
					}
					nextEnemyShowTime=Time.time+7;
				}
			}
		}
		UpdateShowSay();
	}

	private void UpdateShowSay()
	{

		// Expired slots are hidden but stay in the list, so ShowTexts can reuse them.
		for(int i=0;i<showSayList.Count;i++)
		{
			if(showSayList[i].isShow)
			{
				//超时
				if(Time.time>showSayList[i].endTime)
				{
					showSayList[i].isShow=false;
					showSayList[i].showObject.SetActiveRecursively(false);
				}
				Vector3 newV3GUI=MainCameraToGUICamera(showSayList[i].formObject.transform.position);

				Vector3 newV3=showSayList[i].showObject.transform.position;
				newV3.x=newV3GUI.x;
				newV3.y=newV3GUI.y;
				// Every bubble is lifted 0.7 units above its character on the GUI camera, and its
				// own z is kept.
				newV3.y+=0.7f;

				showSayList[i].showObject.transform.position=newV3;
			}
		}
	}

	private void UpdatePosition()
	{
		if(player==null)
			return;
		//计算
		//P1
		Vector3 newV3=MainCameraToGUICamera(player.transform.position);

		Vector3 newMeshPosition=meshBg.transform.position;
		newMeshPosition.x=newV3.x;
		newMeshPosition.y=newV3.y;
		newMeshPosition.y+=0.7f;
		meshBg.transform.position=newMeshPosition;

		// The enemy is the target of the first player's PositionMove, looked up again on every
		// call.
		enemyObject=sceneStart.havePlayrObject[0].GetComponent<PositionMove>().enermyObject;

		bool canShowEnemy=false;
		// Bubbles are not shown for the Lightning, P2 or Mafan player types. Those types and a
		// missing enemy move the bubble to (-100, 0, 10).
		if(enemyObject&&enemyObject.GetComponent<PlayersProperty>().playerType!=PlayerType.Lightning&&
		  enemyObject.GetComponent<PlayersProperty>().playerType!=PlayerType.P2&&
		   enemyObject.GetComponent<PlayersProperty>().playerType!=PlayerType.Mafan
		   )
		{
			canShowEnemy=true;
		}

		if(enemyObject&&canShowEnemy)
		{
			Vector3 newV3Enemy=MainCameraToGUICamera(enemyObject.transform.position);
			
			Vector3 newMeshEnemyPosition=enemyShow.transform.position;
			newMeshEnemyPosition.x=newV3Enemy.x;
			newMeshEnemyPosition.y=newV3Enemy.y;
			newMeshEnemyPosition.y+=0.7f;
			newMeshEnemyPosition.z=10f;
			enemyShow.transform.position=newMeshEnemyPosition;
		}
		else
		{
		if(enemyShow.transform.position!=new Vector3(-100,0,10))
			enemyShow.transform.position=new Vector3(-100,0,10);
		}

	}


	/// <summary>
	/// 主摄像机转GUI摄像机
	/// </summary>
	/// <returns>The camera to GUI camera.</returns>
	/// <param name="FormVector3">Form vector3.</param>
	public Vector3 MainCameraToGUICamera(Vector3 FormVector3)
	{
		// The screen point keeps the main camera's depth as z, so the GUI camera returns a world
		// point at that same distance from itself.
		Vector3 vector3Screen=fromMainCamera.WorldToScreenPoint(FormVector3);
		return toGUICamera.ScreenToWorldPoint(vector3Screen);
	}

	/// <summary>
	/// 设置弹出文字
	/// </summary>
	/// <param name="SayText">文字</param>
	public void SetSayText(string SayText)
	{
		SetSayText(SayText,false);
	}

	/// <summary>
	/// 设置弹出文字  true为强制进行.
	/// </summary>
	/// <param name="SayText">Say text.</param>
	public void SetSayText(string SayText,bool State)
	{
		// When canShow is off, every player line is blocked, forced ones included.
		if(!canShow)
			return;

		// With intervalTime 5, a line at time 10 blocks unforced lines until time 15. A forced
		// line passes anyway and restarts the window.
		if(Time.time>nextShowPlayerTime||State)
		{
			nextShowPlayerTime=Time.time+intervalTime;
		}
		else
		{
			return;
		}

		isShow=true;
		endShowTime=Time.time+3.5f;
		showSayLabel.text=SayText;
		meshBg.SetActiveRecursively(true);
	}

	public void SetEnemySayText(string SayText)
	{
		// Enemy lines have no throttle and no canShow check. A new line replaces the current text
		// and restarts its 3.5 seconds.
		enemySayLabel.text=SayText;
		isShowEnemy=true;
		enemyEndShowTime=Time.time+3.5f;
		enemyShow.SetActiveRecursively(true);
	}


	public void Se(int f)
	{
	}

	public void HitTypeMove()
	{
		StartCoroutine("WaitTimeShow");
	}

	/// <summary>
	/// 等待1.1秒后是否有移动指令.
	/// </summary>
	/// <returns>The time show.</returns>
	private IEnumerator WaitTimeShow()
	{
		// Moving more than 0.1 units during the wait counts as moving; anything less counts as
		// standing still.
		Vector3 newP1=playerControl.positionMove[0].transform.position;

		yield return new WaitForSeconds(1.1f);


		Vector3 newP2=playerControl.positionMove[0].transform.position;

		bool playerCanMove=false;

		if(Vector3.Distance(newP1,newP2)>0.1f)
		{
			playerCanMove=true;
		}

		if(!playerCanMove)
		{
			string showText=ShowText.GetRandomText((int)ZGameClass.gameLanguage,ShowText.GetNotMoveText);
			SetSayText(showText,true);
			print(" "+showText);
		}
	}

	public void SetShowPlayer(GameObject Player)
	{
		player=Player;
	}

	public void SetCanShow(bool CanShowState)
	{
		canShow=CanShowState;
	}



	public void ShowTexts(GameObject FormObject,string Text,float ShowTime)
	{

		//1.关系对应的文体限制于Player的数量

		//2.传入值里含有图形、文字

		//搜索已经显示的时间

		for(int i=0;i<showSayList.Count;i++)
		{
			//限制条件为状态false
			if(!(showSayList[i].isShow))
			{
				// The first idle slot is reused, and its character, text and end time are
				// overwritten.
				showSayList[i].isShow=true;
				showSayList[i].formObject=FormObject;
				showSayList[i].showLabel.text=Text;
				showSayList[i].endTime=Time.time+ShowTime;
				showSayList[i].showObject.SetActiveRecursively(true);
				return;
			}
		}

		//如果不存在 则成自己
		GameObject newFather=new GameObject();

		// With no idle slot, a new parent holding copies of the background and label prefabs is
		// built under the label prefab's grandparent. The parent copies the rotation and scale of
		// the label prefab's parent.
		GameObject newShowBg=(GameObject)GameObject.Instantiate(showSayBgPerfabs,showSayBgPerfabs.transform.position,showSayBgPerfabs.transform.rotation);

		UILabel newShowLabel=(GameObject.Instantiate(showSayLabelPrefabs,showSayLabelPrefabs.transform.position,showSayLabelPrefabs.transform.rotation)) as UILabel;

		newFather.transform.parent=showSayLabelPrefabs.transform.parent.parent;
		newFather.transform.localRotation=showSayLabelPrefabs.transform.parent.localRotation;
		newFather.transform.localScale=(showSayLabelPrefabs.transform.parent.localScale);

		newShowBg.transform.parent=newFather.transform;

		newShowBg.transform.localScale=showSayBgPerfabs.transform.localScale;
		newShowBg.transform.rotation=showSayBgPerfabs.transform.rotation;
		newShowBg.transform.localPosition=new Vector3(0,0,0);

		newShowLabel.transform.parent=newFather.transform;
		newShowLabel.transform.rotation=showSayLabelPrefabs.transform.rotation;
		newShowLabel.transform.localScale=showSayLabelPrefabs.transform.localScale;

		newShowLabel.transform.localPosition=new Vector3(5f,3f,-3f);

		ShowSayType newShowSayType=new ShowSayType(newFather,newShowLabel);
		showSayList.Add(newShowSayType);

		// The recursive call finds the slot just added, so each call adds at most one slot.
		ShowTexts(FormObject,Text,ShowTime);
	}

}

/// <summary>
/// One pooled bubble. showObject is the parent that is toggled, formObject is the character it
/// follows, and endTime is when UpdateShowSay hides it.
/// </summary>
[System.Serializable]
public class ShowSayType
{
	public UILabel showLabel;
	public GameObject showObject;
	public bool isShow;
	public float endTime;
	public GameObject formObject;

	public ShowSayType(GameObject ShowObject,UILabel ShowLabel)
	{
		showObject=ShowObject;
		showLabel=ShowLabel;
	}
}
