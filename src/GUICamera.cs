/*
 * Runs the in-level HUD and the end-of-level flow. Awake stores where the per-player widgets start
 * and subscribes StartPlayer to the scene start event. StartPlayer then packs only the player
 * types present into those positions, and Update recounts players into the cached labels each
 * frame. GameEnd is the one gate for finishing a level: it acts only while the game state equals
 * GameState.Playing, and it raises GameEndEvent, which MainCamera handles to pay gold and settle
 * player losses. It then stores the result and shows either the final-level sequence or the result
 * panel. The remaining methods are button handlers that read and write the shared ZGameClass
 * state.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GUICamera : MonoBehaviour {
public MainCamera mainCamera;
public SceneStart sceneStart;
public UILabel showBatterCount;
public UILabel showFerverCount;
public UILabel showScale;
public ChangeShow pada;
public ChangeShow pon;
public UICheckbox isBatter;
public UICheckbox isFerver;
public GameObject stopObject;
public GameObject stopShowBg;
public GameObject gamePanel;
public TweenScale stopPlane_0;
public TweenRotation stopPalne_1;
public TweenPosition endPanel_0;
public EndShow endShow;
public MeshRenderer bgMeshRender;
public MeshRenderer bg0MeshRender;
public Texture2D nowBgTex;
public MeshRenderer tableMeshRender;
public Material floorMaterial;
public UILabel showEndTime;
public ShowSay showSay;
public UILabel showLevel;
public UILabel showTime;
public UILabel showCoins;
public UILabel showMaxFerverCount;
public GameObject[] showObject;
public UILabel[] showCount;
public Vector3[] startShowPosition;
public UISlider[] showPlayerSlider;
public DieShow dieShow;
public UILabel showGoldText;
public delegate void GameEndDelegate(int State);
public event GameEndDelegate GameEndEvent;
public delegate void TagWinGameEndDelegate(int State);
public event TagWinGameEndDelegate TagWinGameEndEvent;
public delegate void NextLevelButtonDelegate();
public event NextLevelButtonDelegate NextLevelButtonEvent;
public GameObject sceneShow;
public UILabel sceneShowText;
public GameObject helpObject;
public UILabel helpText;
public GameObject[] bgState;
public GameObject[] fxState;
public GameObject endShowNext;
public GameObject endShowRestart;
public ZScrollBar bossShowBar;
public UILabel bossShowText;
/// <summary>
/// Presence flag per player slot (0 to 3), assigned by StartPlayer; UpdatePlayerCount reads its
/// Length, so it needs StartPlayer to have run first.
/// </summary>
protected bool[] havePlayerIndext;
/// <summary>
/// Last count written to each showCount label, so a label is only rewritten when its count changes.
/// </summary>
protected int[] havePlayerCount=new int[4];
/// <summary>
/// Last value pushed to each player slider, used the same way to skip unchanged writes.
/// </summary>
protected float[] havePlayerHp=new float[4];
public ShowGUIText showGUIText;
public UILabel defendLevelShow;
public UILabel defendIndext;
public ZSound zSound;
public ShowNumber showNumber;
public UILabel gameState;
public GameObject lastShow;
public MeshRenderer endWrite;
public UILabel showPataPon;
public GameObject uiObject;
public GameObject showTimeObject;
public GameObject[] showLevelType;
public TweenScale panel_Share;
public bool panelShare;
/// <summary>
/// Remaining alpha of the message label; ShowMessage sets it to 2 and Update lowers it by elapsed
/// seconds until it reaches 0.
/// </summary>
public float showA=0;
public UILabel showMessageLabel;
public UISprite showDiamond;
public UISprite showGold;
public ZPurchase zPurchase;
void Awake(){
	// Each widget's starting position becomes a slot that StartPlayer reuses when it packs the
	// visible widgets together.
	startShowPosition=new Vector3[showObject.Length];
	for(int i=0;i<showObject.Length;i++){
		startShowPosition[i]=showObject[i].transform.position;	
	}
	sceneStart.startPlayerEvent+=StartPlayer;
	
	// Reset for this level; Update shows the value in the gameState label, and MainCamera.GameEnd
	// pays the fever bonus only when it reads 1.
	ZGameClass.levelFerverUnlock=-1;
	
	ChangeLevelType();
	zPurchase=FindObjectOfType(typeof(ZPurchase))as ZPurchase;
	// Refreshes the gold label after every successful purchase.
	zPurchase.PurchaseSuccessEvent+=UpdateShowGoldText;
}
/// <summary>
/// Chooses the one showLevelType object to show: the index is the level type's enum value, a
/// spendTime level with a nonzero levelTime uses 5, and levels 0 and 1 always use 6; an index
/// beyond the array hides them all.
/// </summary>
void ChangeLevelType (){
	LevelType type=LevelOptation.LevelTypes[ZGameClass.GetLevel()];
	int indext=(int)type;
	switch(type){
		case LevelType.spendTime:
			
			float levelTime=LevelOptation.GameLevel[ZGameClass.GetLevel()].levelTime;
			
			if(levelTime!=0){
				indext=5;
			}
			break;
	}
	if(ZGameClass.level==0||ZGameClass.level==1)
		indext=6;
	
	for(int i=0;i<showLevelType.Length;i++){
		if(i==indext){
			showLevelType[i].SetActiveRecursively(true);
		}else{
			showLevelType[i].SetActiveRecursively(false);
		}
	}
	UpdateShowShare();
}
void Start(){
	int bgCount=LevelOptation.GameLevel[ZGameClass.GetLevel()].bgCount;
	// The level's bgCount picks the texture pair, e.g. 3 loads Bg/Scene_3 for the main background
	// and Bg/Scene_3_0 for the second layer.
	nowBgTex=Resources.Load("Bg/Scene_"+(bgCount))as Texture2D;
	bgMeshRender.material.mainTexture=nowBgTex;
	bg0MeshRender.material.mainTexture=Resources.Load("Bg/Scene_"+(bgCount)+"_0")as Texture2D;
	
	int tableCount=LevelOptation.GameLevel[ZGameClass.GetLevel()].tableCount;
	Texture2D tableTex=Resources.Load("Table/taizi_"+(tableCount))as Texture2D;
	floorMaterial.mainTexture=tableTex;
	
	showGoldText.text=""+ZGameClass.GetGold();
	
	// Started by name, which lets it be stopped by name as well.
	StartCoroutine("SceneStart");
	
	
	helpText.text= ShowText.GetHelpText [0,(int)ZGameClass.gameLanguage];
	// Syncs the sound toggle icons with the current music and effects states.
	int bgState=zSound.GetSourceState(SourceType.BGSound);
	ChangeState(bgState,this.bgState);
	int fxState=zSound.GetSourceState(SourceType.FXSound);
	ChangeState(fxState,this.fxState);
		// The banner text uses variant 0 on level 0, variant 2 on tagWin levels and variant 1
		// otherwise.
		if(ZGameClass.level==0){
			showPataPon.text=ShowText.GetShowPataPon(((int)ZGameClass.gameLanguage),0);
		}else if(LevelOptation.LevelTypes[ZGameClass.GetLevel()]==LevelType.tagWin){
			showPataPon.text=ShowText.GetShowPataPon(((int)ZGameClass.gameLanguage),2);
		}else{
			showPataPon.text=ShowText.GetShowPataPon(((int)ZGameClass.gameLanguage),1);
		}
			
	Share nowShare=FindObjectOfType(typeof(Share))as Share;
	nowShare.guiCamera=this;
	ChangeLevelType();
}
/// <summary>
/// Holds the game state at 0 for three seconds while the intro shows the level number (level + 1),
/// then sets it to 1.
/// </summary>
public IEnumerator SceneStart (){
	ZGameClass.GameState=0;
	sceneShow.SetActiveRecursively(true);
	stopShowBg.SetActiveRecursively(true);
	sceneShowText.text=ShowText.GetSceneShowText(ZGameClass.level,(int)ZGameClass.gameLanguage);
	showNumber.SetNumber (ZGameClass.level+1);
	yield return new WaitForSeconds(3);
	sceneShowText.text=string.Empty;
	sceneShow.SetActiveRecursively(false);
	stopShowBg.SetActiveRecursively(false);
	ZGameClass.GameState=1;
}
void Update (){
	// Looked up by tag on demand when the reference is empty.
	if(!mainCamera)
		mainCamera=GameObject.FindGameObjectWithTag("MainCamera").GetComponent<MainCamera>();
	
	// Keys 3 and 4 force a win or a loss through the same guarded GameEnd.
	if(Input.GetKeyDown(KeyCode.Alpha3))
		GameEnd(3);
	if(Input.GetKeyDown(KeyCode.Alpha4))
		GameEnd(4);
		
	UpdatePlayerCount();
	gameState.text=""+ZGameClass.levelFerverUnlock;
	
	// Fades the message out; once showA reaches 0 the label is kept fully transparent.
	if(showA>0){
		showA-=Time.deltaTime;
		Color color=showMessageLabel.color;
		color.a=showA;
		showMessageLabel.color=color;
	}else{
		Color color=Color.white;
		color.a=0;
		showMessageLabel.color=color;
	}
}
/// <summary>
/// Counts the player properties per slot. The mapping is not in enum order: player_0 goes to slot
/// 0, player_2 to 1, player_3 to 2 and player_1 to 3. For example, on level 4 three player_3
/// entries show as 2, because the same one-off deduction as in StartPlayer is applied.
/// </summary>
void UpdatePlayerCount (){
	int[] PlayerCount=new int[4];
	
	for(int i=0;i<sceneStart.havePlayerProperty.Length;i++){
		switch(sceneStart.havePlayerProperty[i].playerType){
			case PlayerType.player_0:
				PlayerCount[0]++;
				
				break;
			case PlayerType.player_3:
				PlayerCount[2]++;
				break;
			case PlayerType.player_2:
				PlayerCount[1]++;
				break;
			case PlayerType.player_1:
				PlayerCount[3]++;
				break;
		}
	}
	
	for(int i=0;i<havePlayerIndext.Length;i++){
		if(havePlayerIndext[i]){
			
			if(i==1&ZGameClass.level==0)
				PlayerCount[i]-=1;
				if(i==2&ZGameClass.level==4)
				PlayerCount[i]-=1;
				if(i==3&ZGameClass.level==14)
				PlayerCount[i]-=1;
			
				if(havePlayerCount[i]!=PlayerCount[i]){
					havePlayerCount[i]=PlayerCount[i];
					showCount[i].text=""+PlayerCount[i];
				}
		}
	}
	
	

}

/// <summary>
/// Time.timeScale is reset to 1 before leaving. Level 0 reloads the current scene, and every other
/// level goes to the Shop scene after losses are written back.
/// </summary>
public void RePlayButton (){
	
	ZSound.zSound.PlaySound("button",false,SourceType.FXSound);
	mainCamera.ReducePlayerNumber();
	Time.timeScale=1;
	if(ZGameClass.level==0){
		Application.LoadLevel( Application.loadedLevel);
	}else{
		ZGameClass.LoadScene("Shop");
	}
}
public void SetBatterCount (int State){
	showBatterCount.text=("Batter:"+State);
}
public void SetFerverCount (int State){
	showFerverCount.text=("Ferver:"+State);
}
public void SetShowScale (float State){
	showScale.text=""+State;
}
public void ShowPada(){
	pada.Show();
}
public void ShowPon(){
	pon.Show();
}
public void SetIsBatter (bool State){
	isBatter.isChecked=State;
}

public void SetIsFerver (bool State){
	isFerver.isChecked=State;
}
public void MenuButton (){
	ZSound.zSound.PlaySound("button",false,SourceType.FXSound);
	ZSound.zSound.SetSoundState(1);
	mainCamera.ReducePlayerNumber();
	ZGameClass.SetGameState(GameState.Playing);
	ZGameClass.menuShowPanel=(int)UIPanelType.Main;
	ZGameClass.LoadScene("Menu");
}

/// <summary>
/// Pausing works only during play: it sets state 2, plays the pause tweens forward, shows the
/// backdrop and then calls the platform pause.
/// </summary>
public void StopButton (){
	
	ZSound.zSound.PlaySound("button",false,SourceType.FXSound);
	if(ZGameClass.GameState!=GameState.Playing){
				return;
	}
	ZSound.zSound.SetSoundState(0);
	
	ZGameClass.SetGameState(2);
	stopPlane_0.Play(true);
	stopPalne_1.Play(true);
	stopShowBg.SetActiveRecursively(true);
	ZDK.Nd_Pause();
}

/// <summary>
/// Plays the pause tweens in reverse. Unlike StopButton, it does not check the current state before
/// resuming play.
/// </summary>
public void ContinueButton (){
	
	ZSound.zSound.PlaySound("button",false,SourceType.FXSound);
	ZSound.zSound.TrySoundState(1);
	ZGameClass.SetGameState(GameState.Playing);
	stopPlane_0.Play(false);
	stopPalne_1.Play(false);
	stopShowBg.SetActiveRecursively(false);
}
public void HelpButton (){
	ZSound.zSound.PlaySound("button",false,SourceType.FXSound);
	ZDK.MoviePlay("Show_0","1");
}
public void HelpBack(){
	ZSound.zSound.PlaySound("button",false,SourceType.FXSound);
	stopPlane_0.gameObject.SetActiveRecursively(true);
	helpObject.SetActiveRecursively(false);
}
public void BgStateButton (){
	ZSound.zSound.PlaySound("button",false,SourceType.FXSound);
	int bgState=zSound.GetSourceState(SourceType.BGSound);
	bgState+=1;
	// The state toggles between 0 and 1: 0 becomes 1, and 1 becomes 2, which wraps back to 0.
	if(bgState==2){
		bgState=0;
	}
	ChangeState(bgState,this.bgState);
	zSound.SetSourceState(SourceType.BGSound,bgState);
}
public void FxStateButton(){
	ZSound.zSound.PlaySound("button",false,SourceType.FXSound);
	int fxState=zSound.GetSourceState(SourceType.FXSound);
	fxState+=1;
	if(fxState==2){
		fxState=0;
	}
	// Same toggle as BgStateButton, applied to the effects source.
	ChangeState(fxState,this.fxState);
	zSound.SetSourceState(SourceType.FXSound,fxState);
}
public void WinTagGameEnd (int State){
	GameEnd(State);
	
	// This event is raised even when GameEnd returned early because play had already ended.
	if(TagWinGameEndEvent!=null){
		TagWinGameEndEvent(State);
	}
}
public void GameEnd (int State){
	
	if(ZGameClass.GameState!=GameState.Playing){
		return;
	}
	// Handlers run before the state changes, so they still see the game as playing.
	if(GameEndEvent!=null){
		GameEndEvent(State);
	}
	ZGameClass.SetGameState(State);
	// State 3 is a win and 4 is a loss; on a win the unlock progress is saved before the result
	// text and sound.
	switch(State){
		case 3:
			mainCamera.WinChangeLevel();
			showSay.SetSayText (ShowText.PlayerWin((int)ZGameClass.gameLanguage));
			ZSound.zSound.PlaySound("Victory",false,SourceType.FXSound);
			break;
		case 4:
			ZSound.zSound.PlaySound("Fail",false,SourceType.FXSound);
			break;
	}
	
	// A win on level 23 plays the final sequence instead of the result panel.
	if(ZGameClass.level==23&&State==3){
		lastShow.SetActiveRecursively(true);
		StartCoroutine("LastShow");
	}else{
		StartCoroutine("EndTimeShow");
	}
	
}
/// <summary>
/// After three seconds the UI is hidden. endWrite then grows at 3 units per second up to a scale of
/// 5, which takes about 1.7 s, and then fades its alpha from 1 to 0 over about one second.
/// </summary>
IEnumerator LastShow (){
	yield return new WaitForSeconds(3);
	float addIndext=0;
	uiObject.SetActiveRecursively(false);
	while(addIndext<5){
		addIndext+=Time.deltaTime*3;
		endWrite.transform.localScale=new Vector3(addIndext,addIndext,addIndext);
		yield return null;
	}
	float reduceIndext=1;
	while(reduceIndext>0){
		reduceIndext-=Time.deltaTime;
		endWrite.material.SetColor("_Color",new Color(1,1,1,reduceIndext));
		yield return null;
	}
}
/// <summary>
/// Waits one frame plus 0.1 s, then offers Next after a win or Restart after a loss, and fills in
/// the result labels.
/// </summary>
IEnumerator EndTimeShow (){
	yield return null;
	yield return new WaitForSeconds(0.1f);
	if(endShow!=null){
		endShow.Show(true);
	}
	
	if(ZGameClass.GameState==3){
		endShowNext.SetActiveRecursively(true);
		endShowRestart.SetActiveRecursively(false);
	}else if(ZGameClass.GameState==4){
		endShowNext.SetActiveRecursively(false);
		endShowRestart.SetActiveRecursively(true);
	}
	EndShow();
}
public void SetEndTime (string State){
	showEndTime.text=State;
}
/// <summary>
/// Value is the fraction of time left (MainCamera passes endTime divided by levelTime). The bar and
/// the time display are activated the first time it is called.
/// </summary>
public void SetEndTimeValue (float Value){
	if(!bossShowBar.gameObject.active){
		bossShowBar.gameObject.SetActiveRecursively(true);
		showTimeObject.SetActiveRecursively(true);
	}
		bossShowBar.SetColorCount(1);
		
	bossShowBar.SetScrollValue(Value);
}
public void TryWin(){
	GameEnd(3);
}
public void TryLost(){
	GameEnd(4);
}
public void NextLevelButton (){
	ZSound.zSound.PlaySound("button",false,SourceType.FXSound);
	if(NextLevelButtonEvent!=null){
		NextLevelButtonEvent();
	}
	print("NextLevelButton");
	
	// On level 1 only the event is raised; the level is not advanced here.
	if(ZGameClass.level!=1){
		NextLevel();
	}
}
public void NextLevel (){
	ZGameClass.level++;
	ZGameClass.shopShowPanel=0;
	ZGameClass.LoadScene("Shop");
}
public void EndShow (){
	showLevel.text="LV."+(ZGameClass.level+1);
	showTime.text=ShowText.GetTimeText((int) ZGameClass.gameLanguage)+":"+ZGameClass.IntToTimeStyle((int)mainCamera.GetGameTime(),2);
	// The coin text shows the level's base reward scaled by the swap rate, followed by the gold
	// collected during play.
	showCoins.text =ShowText.GetGoldText((int) ZGameClass.gameLanguage)+":"+
					LevelOptation.LevelGold[ZGameClass.level]*ZGameClass.GetSwapRate()+
					ShowText.GetAddGoldText((int) ZGameClass.gameLanguage,0)+"+"+mainCamera.GetGold()+
					ShowText.GetAddGoldText((int) ZGameClass.gameLanguage,1);
					
	// The stored maximum fever count is shown plus one.
	showMaxFerverCount.text =	ShowText.GetMaxFerverCont((int) ZGameClass.gameLanguage)+
								(sceneStart.playerControl.maxferverCount+1);
	
	print("EndShow"+mainCamera.GetGameTime()+showCoins.text+showMaxFerverCount.text);

}

/// <summary>
/// State lists one player type index (0 to 3) per player, so duplicates add up. Slots whose
/// adjusted count stays above zero take the stored positions in order, and the rest are hidden. For
/// example, counts {2,0,1,0} put widget 0 at position 0 and widget 2 at position 1, and hide
/// widgets 1 and 3.
/// </summary>
public void StartPlayer (int[] State){
	havePlayerIndext=new bool [4];
	int[] HaveCount=new int[4];
	int levelUnlock=ZGameClass.GetLevelUnlock(ZGameClass.level);
	for (int i=0;i<State.Length;i++){
		havePlayerIndext[State[i]]=true;
		HaveCount[State[i]]+=1;
	}
	print("ZGameClass.Level:"+ZGameClass.level+"   LevelUnlock:"+levelUnlock);
	// Levels 0, 4 and 14 each deduct one from a specific slot, matching the deductions in
	// UpdatePlayerCount and MainCamera.ReducePlayerNumber.
	if(ZGameClass.level==0)
		HaveCount[1]-=1;
		if(ZGameClass.level==4)
		HaveCount[2]-=1;
		if(ZGameClass.level==14)
		HaveCount[3]-=1;
	int showCount=0;
	for(int i=0;i<HaveCount.Length;i++){
		print("NowHavePlayerCount"+HaveCount[i]);
		if(HaveCount[i]>0){
			showObject[i].transform.position=startShowPosition[showCount];
			showCount++;
		}else{
			showObject[i].SetActiveRecursively(false);
		}
	}
}
public void SetPlayerShowValue(int Indext,float StateValue){
	if(havePlayerHp[Indext]!=StateValue){
		havePlayerHp[Indext]=StateValue;
		showPlayerSlider[Indext].sliderValue=StateValue;
	}
}
/// <summary>
/// The loss triggers when the death count equals the object count minus 2 on levels 4 and 14, or
/// minus 1 on other levels. For example, with 5 objects on level 4 the game is lost at 3 deaths.
/// </summary>
public void PlayerDieShow (int State){
	int dieCount=dieShow.AddShowIndext(State);
	if(ZGameClass.level==4||ZGameClass.level==14){
		if(dieCount==sceneStart.havePlayrObject.Length-2){
			print("GameOver");
			GameEnd(4);
		}
	}else if(dieCount==sceneStart.havePlayrObject.Length-1){
			print("GameOver");
			GameEnd(4);
	}
	
}

public void SetShowGoldText (int State){
	showGoldText.text=""+State;	
}
public void UpdateShowGoldText (){
	showGoldText.text=""+ZGameClass.GetGold();	
}

/// <summary>
/// Activates only the object at index State; a State outside the array hides them all.
/// </summary>
public void ChangeState (int State,GameObject[] StateObject){
	for(int i=0;i<StateObject.Length;i++){
		if(State==i){
			StateObject[i].SetActiveRecursively(true);
		}else{
			StateObject[i].SetActiveRecursively(false);
		}
	}
}


public void SetShowBossShowBar (bool State,int Indext){
	bossShowBar.gameObject.SetActiveRecursively(State);
	bossShowText.text =  ShowText.GetHpShowText ((int) ZGameClass.gameLanguage,Indext);
}
public void SetShowBossValue (float Value){
	bossShowBar.SetScrollValue(Value);	
}

public void ButtonShare(){
	panelShare=!panelShare;
	panel_Share.Play(panelShare);
}
public void ButtonShareSina(){
	ZDK.StartSinaWeibo("YOUR_WEIBO_APP_KEY","YOUR_WEIBO_APP_SECRET","https://api.weibo.com/oauth2/default.html",ShowText.GetShareText(),Application.persistentDataPath+"/300_450.png");
}
public void ButtonTwitter(){
	ZDK.StartTwitter();
}
public void ButtonFaceBook(){
	ZDK.ShareFaceBook();
}
public void ShowMessage(string Mes ,Color State,bool StateShare){
	showA=2;
	showMessageLabel.text=Mes;
	showMessageLabel.color=State;
	
	// The first share on a level changes its share flag from "0" to "1" and grants 50 gold, so the
	// reward is paid once per level.
	if(StateShare){
		string haveState=ZGameClass.GetShareString(ZGameClass.level);
		
		if(haveState=="0"){
			ZGameClass.SetShareString(ZGameClass.level,"1");
			ZGameClass.ChangeGold(50);
		}
	}
	UpdateShowShare();
}
public void AddGold(){
	ZGameClass.AddGold(1000);
}

public void AddMoney(){
	ZGameClass.ChangeMoney(-10);
}
public void UpdateShowShare(){
	// PlayerPrefs.GetInt returns 0 for a missing key, so the diamond icon shows until HaveShare is
	// saved as nonzero.
	int HaveShare=PlayerPrefs.GetInt("HaveShare");
	if(HaveShare==0){
		showDiamond.enabled=true;
	}else{
		showDiamond.enabled=false;
	}
	string shareString=ZGameClass.GetShareString(ZGameClass.level);
	// The gold icon stays visible while this level's share reward is still unclaimed.
	if(shareString=="0"){
		showGold.enabled=true;
	}else{
		showGold.enabled=false;
	}

}
}
