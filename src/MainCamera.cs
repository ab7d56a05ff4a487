/*
 * Tracks level time, gold and result bookkeeping. Start loads the level settings, subscribes
 * GameEnd to GUICamera's GameEndEvent and starts the timers. Update adds to gameTime during play,
 * and CheckGameEnd counts down timed levels until they end in a loss. On a win or a loss, GameEnd
 * pays rewards and ReducePlayerNumber writes the deaths back into the saved player counts.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MainCamera : MonoBehaviour {
public LevelOptation.Level gameLevel;
public GUICamera guiCamera;
public float endTime=0;
public float gameTime;
public int levelGold;
public Animation ani;
public static int unlockLevel;
public static string canAddGold="0";
public ZSound zsound;
public DieShow dieShow;
public ShowGoldChange showGoldChange;
public bool isloop;
public ShowMovies showMovies;
public PlayerControl playerControl;
public static bool isFerverAddGold=false;
public bool canDown=false;
void Awake(){
	showMovies.MovieEndEvent+=MovieEnd;
	
	// canAddGold keeps the level's previous flag before it is set to "1", so it shows whether the
	// level had already been visited.
	if(ZGameClass.level==6||ZGameClass.level==11||ZGameClass.level==17){
		canAddGold=ZGameClass.GetHaveDateLevel(ZGameClass.level);
		ZGameClass.SetHaveDateLevel(ZGameClass.level,"1");
	}
	isFerverAddGold=false;
}
void  Start (){
	unlockLevel=ZGameClass.GetLevelUnlock(ZGameClass.level);
	gameLevel=LevelOptation.GameLevel[ZGameClass.level];
	endTime=gameLevel.levelTime;
	guiCamera.GameEndEvent+=GameEnd;
	StartCoroutine("StartTime");
	StartCoroutine("StartDownTime");
	
	// Levels 0 and 1 wait for the movie-end event before music starts; other levels start it now.
	if(ZGameClass.level!=0&&ZGameClass.level!=1){
		MovieEnd();
	}
}
void MovieEnd(){
	if(ZGameClass.level!=0&&ZGameClass.level!=1){
		StartCoroutine("StartBgPlay");
	}else{
		playerControl.playBgIndext=1;
	}
}
IEnumerator StartBgPlay (){
	// PlaySound returns the length of the intro clip, so the loop starts right after the intro
	// ends.
	float startTime=zsound.PlaySound(LevelOptation.BgName[ZGameClass.level]+"start",false,SourceType.BGSound);
	yield return new WaitForSeconds(startTime);
	zsound.PlaySound(		LevelOptation.BgName[ZGameClass.level]+"loop",true,SourceType.BGSound);
	isloop=true;
}
IEnumerator StartDownTime (){
	yield return new WaitForSeconds(1);
		canDown=true;
}
IEnumerator StartTime (){
	yield return new WaitForSeconds(3);
	ZGameClass.SetGameState(GameState.Playing);
	canDown=true;
	
}
void Update (){
	
	if(ZGameClass.GameState==GameState.Playing){
		gameTime+=Time.deltaTime;
	}
	if(!guiCamera){
		guiCamera=GameObject.FindGameObjectWithTag("GUICamera").GetComponent<GUICamera>();
	}
	CheckGameEnd();
	if (Input.GetKeyDown(KeyCode.Escape)) {   
		ZDK.Nd_QuitGame();   
	}
}
void  CheckGameEnd (){
	
	if(gameLevel==null||ZGameClass.GameState!=GameState.Playing){
		return;
	}
	// A levelTime of 0 means the level is untimed. For example, with levelTime 60 and 15 seconds
	// left the bar shows 0.25, and at 0 the level is lost.
	if(gameLevel.levelTime!=0){
		if(endTime>0){
			endTime-=Time.deltaTime;
			guiCamera.SetEndTime(ZGameClass.IntToTimeStyle((int)endTime,2));
			guiCamera.SetEndTimeValue(endTime/gameLevel.levelTime);
		}else{
			guiCamera.GameEnd(4);
		}
	}else{
		guiCamera.SetEndTime(string.Empty);
	}
	
}
public void GameEnd (int State){
	StopCoroutine("StartBgPlay");
	zsound.StopSound(LevelOptation.BgName[ZGameClass.level]+"loop");
	if(State==3){
		// The fever bonus (100 times the swap rate) is paid only the first time fever is unlocked
		// on a level; the level's base gold is paid on every win.
		if(ZGameClass.levelFerverUnlock==1){
			if(ZGameClass.GetFerverUnlock(ZGameClass.level)==0){
				ZGameClass.AddGold((int)(100*ZGameClass.GetSwapRate()));
				isFerverAddGold=true;
			}
				ZGameClass.SetFerverUnlock(ZGameClass.level,ZGameClass.levelFerverUnlock);
		}
		ZGameClass.AddGold((int)(LevelOptation.LevelGold[ZGameClass.level]*ZGameClass.GetSwapRate()));
	}
	ReducePlayerNumber();
}
public void ReducePlayerNumber (){
	// Saved count i pairs with dieShow slot i + 1. Levels 0, 4 and 14 forgive one death in slots
	// 1, 2 and 3 respectively. For example, with 2 deaths and 5 saved on level 4, 5 - (2 - 1) = 4
	// is kept. Zeroing the slot afterwards means a second call subtracts nothing.
	for(int i=0;i<dieShow.reducePlayerNumber.Length-1;i++){
		int haveNumber=ZGameClass.GetHavePlayerCount(i);
		switch(ZGameClass.level){
			case 0:	if((i+1)==1&&dieShow.reducePlayerNumber[(i+1)]>0){
						dieShow.reducePlayerNumber[(i+1)]-=1;
					}
					break;
			case 4:	if((i+1)==2&&dieShow.reducePlayerNumber[(i+1)]>0){
						dieShow.reducePlayerNumber[(i+1)]-=1;
					}
					break;
			case 14: if((i+1)==3&&dieShow.reducePlayerNumber[(i+1)]>0){
						dieShow.reducePlayerNumber[(i+1)]-=1;
					}
					break;
		}
		haveNumber-=dieShow.reducePlayerNumber[(i+1)];
		
		ZGameClass.SetHavePlayerCount(i,haveNumber);
		dieShow.reducePlayerNumber[(i+1)]=0;
	}
}
public void WinChangeLevel (){
	string nowLevelUnlock=ZGameClass.levelUnlock;
	
	unlockLevel=ZGameClass.GetLevelUnlock(ZGameClass.level);
	// This level's unlock value rises by one up to a maximum of 3 (2 becomes 3, and 3 stays 3),
	// and the next level is marked "1".
	if(unlockLevel<3)
	unlockLevel+=1;
	nowLevelUnlock=ZGameClass.ChangeString(ZGameClass.level,nowLevelUnlock,""+unlockLevel);
	nowLevelUnlock=ZGameClass.ChangeString(ZGameClass.level+1,nowLevelUnlock,"1");
	ZGameClass.SetLevelUnlock(nowLevelUnlock);
	print("LevelUnlock:"+nowLevelUnlock);
	string hasDate=ZGameClass.SetHaveDateLevel(ZGameClass.level,"1");
	print("HaveDateLevel:"+hasDate);
	
	print(ZGameClass.GetHaveDateLevel());
	print("+++++++++"+ZGameClass.GetHaveDateLevel(ZGameClass.level));
	
}

public void AddGold (int State){
	levelGold+=State;
	ZGameClass.AddGold(State);
	showGoldChange.ChangeShow(0,2,State);
	guiCamera.UpdateShowGoldText();
	zsound.PlaySound("starpickup",false,SourceType.FXSound);
}
public float GetGameTime (){
	return gameTime;
}
public int GetGold (){
	return levelGold;
}
public void PlayCamerAni (string StateName){
	ZGameClass.Play(ani,true,StateName);
}
public void Shake(){
	PlayCamerAni("Shake");
}

}
