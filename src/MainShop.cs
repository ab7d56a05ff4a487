/*
 * Runs the pre-game shop screen, where the player picks how many of each of three characters to
 * bring, upgrades their levels with the money currency, raises the team cap with gold and starts
 * in-app purchases. Selection counts, levels and both currencies are saved through ZGameClass, and
 * UpdateState redraws every label and button after each change. Purchases go out through ZDK, with
 * ZPurchase.buyIndext holding which pack is pending. Awake sets zPurchase.mainShop to this shop,
 * which makes BuySeccess and BuyFailure reachable from there. Those two grant the reward, play the
 * fly-in effect and clear the waiting blocker.
 */
using UnityEngine;
using System.Collections;

public class MainShop : MonoBehaviour {
	/// <summary>
	/// Number of each of the three characters chosen for the next game; indexes 0-2 line up with
	/// playerPay, showLevel and the rows of playerLevelOptation.
	/// </summary>
	public int[] haveSelectPlayer=new int[3];
	public UILabel showHavePlayerNumber;
	public MeshRenderer[] showPlayerMesh;
	/// <summary>
	/// Current upgrade level per character, sized from showPlayerMesh in Start and reloaded in
	/// UpdatePlayerLevelShow; it is also the column index into playerLevelOptation.
	/// </summary>
	public int[] playerLevel;

	public UILabel goldLabel;
	public UILabel moneyLabel;

	public UILabel[] showHaveSelectPlayer;
	/// <summary>
	/// Gold price of adding one character of each kind; removing one refunds half, truncated to an
	/// int.
	/// </summary>
	public int[] playerPay;
	public UILabel[] havePlayerCount;

	public UpdateLevel[] showLevel;
	public GameObject waitCollider;


	/// <summary>
	/// Level table: the row is the character, the column its current level, and each entry holds
	/// hp, force and the money paid to go up from that level. For example, character 0 at level 1
	/// pays 10 to reach level 2.
	/// </summary>
	static public  PlayerLevelState[][] playerLevelOptation
	=new PlayerLevelState[][]{
		               new PlayerLevelState[]{new PlayerLevelState(140,15,5),new PlayerLevelState(200,22,10),new PlayerLevelState(240,25,15),new PlayerLevelState(270,27,15),new PlayerLevelState(60,20,0)}
					   ,new PlayerLevelState[]{new PlayerLevelState(120,18,5),new PlayerLevelState(140,24,10),new PlayerLevelState(170,33,15),new PlayerLevelState(200,42,15),new PlayerLevelState(60,20,0)}
					   ,new PlayerLevelState[]{new PlayerLevelState(350,15,5),new PlayerLevelState(420,20,10),new PlayerLevelState(480,25,15),new PlayerLevelState(550,30,15),new PlayerLevelState(60,20,0)}
					   }; 

	static public string[] buyString=new string[] { "com.caltatro.padapon.gold_0"
		,"com.caltatro.padapon.gold_1"
		,"com.caltatro.padapon.gold_2"
		,"com.caltatro.padapon.gold_3"
		};

	public float rotationSpeed;
	public ShowInformation[] showInformation;

	//奖励显示
	public GameObject goldObject;
	public GameObject moneyObject;

	public UILabel receiveText;
	public ZRotation[] buyShow;
	public ZRotation[] showBg;

	/// 购买方式编号
	static public int PayIndext=(int)operator_Type.TouchQuick;

	/// <summary>
	/// Channel pay codes, in this array and bus_MM below, are indexed by the purchase index 0-7
	/// that is passed to Buy.
	/// </summary>
	static public string[] buyS_Android = new string[]{
		"00000889",
		"00000901",
		"00000902",
		"00001661",
		"00001334",
		"00000901",
		"00001398",
		"00001727"
	};
	
	static public string[] bus_MM = new string[]{
		"YOUR_MM_PAYCODE_01",
		"YOUR_MM_PAYCODE_02",
		"YOUR_MM_PAYCODE_03",
		"YOUR_MM_PAYCODE_04",
		"YOUR_MM_PAYCODE_05",
		"YOUR_MM_PAYCODE_06",
		"YOUR_MM_PAYCODE_07",
		"YOUR_MM_PAYCODE_08"
	};

	public ZPurchase zPurchase;
	public ShowMessage showMessage;
	public ShowMessage shopMessage;
	public TweenPosition shopTweenPosition;
	public ShowGoldChange showGoldChange;
	public UISprite[] startButton;
	public UISprite addMaxButton;
	public ShowAni showAni;
	public GameObject[] showIcon;

	public UILabel showSceneTitle;

	public GameObject[] shopForm;

	public GameObject[] showGold;
	public GameObject[] showMoney;
	public GameObject[] showShopSceBg;
	public Color showColor=new Color(         0.425f,  0.498f,  0.879f,  1.000f);
	
	/// <summary>
	/// Fills in the scene title and level icon, finds a ZPurchase in the scene if none was
	/// assigned, and links it back to this shop. One must exist by then, or the assignment below
	/// throws a NullReferenceException.
	/// </summary>
	void Awake(){
		showSceneTitle.text=ShowText.GetSceneTitle(ZGameClass.level,(int)ZGameClass.gameLanguage);
		///显示不同的Icon
		ChangeShowIcon();	
		
		if(zPurchase==null){
			zPurchase=FindObjectOfType(typeof(ZPurchase)) as ZPurchase;	
		}
		zPurchase.mainShop=this;
	}

	void Start () {
		int moneyNumber=ZGameClass.GetMoney();
		if(moneyNumber<100){
		
		}

		// UpdatePlayerLevelShow walks this same range over showLevel, so showLevel needs at least
		// as many entries as showPlayerMesh.
		playerLevel=new int[showPlayerMesh.Length];

		// haveSelectPlayer has a fixed length of 3, so havePlayerCount must not hold more than
		// three labels.
		for(int i=0;i<havePlayerCount.Length;i++){
			haveSelectPlayer[i]=ZGameClass.GetHavePlayerCount(i);
		}
		 
		UpdateState();

		// Each character unlocks once: when the last unlocked level is exactly 1, 5 or 15 and its
		// flag is still 0, the flag is saved as 1 and its badge spins a full turn, so later visits
		// do not replay it.
		int unLockIndext=ZGameClass.GetLastUnlockLevel();
		if(unLockIndext==1&&ZGameClass.GetPlayerUnlock(0)==0){
			
			ZGameClass.SetPlayerUnlock(0,1);
			showLevel[0].Rotation(2,360);
		}
		if(unLockIndext==5&&ZGameClass.GetPlayerUnlock(1)==0){
			
			ZGameClass.SetPlayerUnlock(1,1);
			showLevel[1].Rotation(2,360);
		}
		if(unLockIndext==15&&ZGameClass.GetPlayerUnlock(2)==0){
			
			ZGameClass.SetPlayerUnlock(2,1);
			showLevel[2].Rotation(2,360);
		}

		// WaitTimeBuy runs 0.2 seconds later and retries any upgrade that EndPrompt left pending.
		StartCoroutine("WaitTimeBuy");

		CheckPlayerGold();
		receiveText.text=ShowText.GetReceiveText((int)ZGameClass.gameLanguage,0);

	}

	protected bool isToUpdatePlayer;

	IEnumerator WaitTimeBuy(){
	
		yield return new WaitForSeconds(0.2f);
		if(EndPrompt.toUpdatePlayer!=-1){
		
			// An upgrade requested from outside makes a shortfall in UpdatePlayerLevel go on to a
			// purchase instead of only showing a message.
			isToUpdatePlayer=true;
			UpdatePlayerLevel(EndPrompt.toUpdatePlayer);	
		}

	}

	public TweenPosition panelReceive;

	/// <summary>
	/// Shows the free-gold panel only when no character is selected at all and gold is below 30;
	/// ButtonReceive then grants 150.
	/// </summary>
	public void CheckPlayerGold(){
	
		for(int  i=0;i<havePlayerCount.Length;i++){
		
			if(haveSelectPlayer[i]!=  0 ){
				return  ;
			}
		}


		if(ZGameClass.GetGold()<30){
		
			panelReceive.Play(true);
		}
	}

	/// <summary>
	/// Continues only while shopShowPanel is 0. It maps the last unlocked level to the highest
	/// reachable character index: above 0 gives 0, above 4 gives 1 and above 14 gives 2.
	/// </summary>
	public void UpdateShow(){
		
		print(ZGameClass.shopShowPanel);

		if(ZGameClass.shopShowPanel!=0){
			return;	
		}
		int unLockIndext=-1;

		int lastLevelIndext=ZGameClass.GetLastUnlockLevel();
		
		print("LastLevel:"+lastLevelIndext);
		if(lastLevelIndext>1-1){
		
			unLockIndext=0;	
		}
		
		if(lastLevelIndext>5-1){
			unLockIndext=1;
		}

		if(lastLevelIndext>15-1){
			unLockIndext=2;
		}
	}

	// Update is called once per frame
	void Update () {
		UpdateShowSecess();

		if(Input.GetKeyDown(KeyCode.Escape)){
			ZDK.Nd_QuitGame();
		}
	}


	void UpdatePlayerLevelShow(){
		for(int i=0;i<playerLevel.Length;i++){
			playerLevel[i]=ZGameClass.GetPlayerLevel(i);
			showLevel[i].SetPlayerLevel(i,playerLevel[i]);
		}
	}

	public void ChangeGoldeText(){
		int goldNumber=ZGameClass.GetGold(); 
		goldLabel.text=""+goldNumber;
		
		int money=ZGameClass.GetMoney();
		moneyLabel.text=""+money;
	}

	public void AddPlayer0(){
		ChangePlayer(0,1);	
	}
	
	public void AddPlayer1(){
		ChangePlayer(1,1);	
	}
	
	public void AddPlayer2(){
		ChangePlayer(2,1);	
	}

	public void ReducePlayer0(){
		ChangePlayer(0,-1);
	}
	
	public void ReducePlayer1(){
		ChangePlayer(1,-1);
	}
	
	public void ReducePlayer2(){
		ChangePlayer(2,-1);
	}

	/// <summary>
	/// State -1 removes one character and refunds half its price; a price of 25 refunds 12 after
	/// truncation. State 1 adds one if the cap allows and the full price could be paid, otherwise
	/// it opens the shop with a message. At the cap, a cap of 12 only shows a message, while a
	/// lower cap tries to buy the next step. The count is saved on every call, whether it changed
	/// or not.
	/// </summary>
	public void ChangePlayer(int Indext,int State){

		switch(State){
		case -1:
			if(haveSelectPlayer[Indext]>0){
				haveSelectPlayer[Indext]--;	
				ZGameClass.ChangeGold((int)(playerPay[Indext]*0.5f));
				showGoldChange.ChangeShow(0,2,(int)(playerPay[Indext]*0.5f));
			}
			break;
		case 1:
			if(CheckAllPlayerCount()){
				// ChangeGold reports whether the deduction went through, and only a true result
				// increments the count.
				bool lost=ZGameClass.ChangeGold(-playerPay[Indext]);
				if(lost){
					showGoldChange.ChangeShow(0,2,-playerPay[Indext]);
					haveSelectPlayer[Indext]++;	
				}else{
					ShopOpen(1);
					shopMessage.ShowText(ShowText.GetShopText((int)ZGameClass.gameLanguage,9)+playerPay[Indext]+ShowText.GetShopNext((int)ZGameClass.gameLanguage,0));
				
				}

			}else{
				if(ZGameClass.GetHavePlayerNumber()==12){
					showMessage.ShowText(ShowText.HaveMaxNumber((int)ZGameClass.gameLanguage));
				}else{
					AddMax();
				}

			}
			break;
		}
		UpdateState();
		ZGameClass.SetHavePlayerCount(Indext,haveSelectPlayer[Indext]);
		ZSound.zSound.PlaySound("button");	
	}

	public void ReducePlayer(int State){
		if(haveSelectPlayer[State]>0){
			haveSelectPlayer[State]--;	
		}
		CheckAllPlayerCount();
	}

	/// <summary>
	/// True when one more character still fits under the cap. With selections {2,1,2} and a cap of
	/// 6, the sum is 5+1=6, which is allowed; {3,1,2} gives 7, which is over the cap.
	/// </summary>
	bool CheckAllPlayerCount(){
		int allPlayerNumber=0;
		for(int i=0;i<haveSelectPlayer.Length;i++){
			allPlayerNumber+=haveSelectPlayer[i];
		}
		if(allPlayerNumber+1>ZGameClass.GetHavePlayerNumber()){
			return false;
		}

		return true;
	}

	/// <summary>
	/// Builds the team list for the Game scene. Id 0 goes first, then one extra id when the level
	/// is 0, 4 or 14, then id i+1 once per selected character of kind i. For selections {2,0,1} on
	/// level 4, the list is 0, 2, 1, 1, 3.
	/// </summary>
	public void ButtonStart(){

		ZSound.zSound.PlaySound("button");	
		int countNumber=0;
		for(int i=0;i<haveSelectPlayer.Length;i++){
			countNumber+=haveSelectPlayer[i];	
			showLevel[i].SetHavePlayerCount(haveSelectPlayer[i]);
		}
		if(countNumber==0){
		
			showMessage.ShowText(ShowText.GetShopText((int)ZGameClass.gameLanguage,5)  );
		}else{
			ZGameClass.haveSelectPlayerList.Clear();
			ZGameClass.haveSelectPlayerList.Add(0);
			switch(ZGameClass.level){
			case 0:
				ZGameClass.haveSelectPlayerList.Add(1);
				break;
			case 4:
				ZGameClass.haveSelectPlayerList.Add(2);
				break;
			case 14:
				ZGameClass.haveSelectPlayerList.Add(3);
				break;
			}
			for(int i=0;i<haveSelectPlayer.Length;i++){
				for(int j=0;j<haveSelectPlayer[i];j++){
					ZGameClass.haveSelectPlayerList.Add(i+1);
				}
			}

			ZGameClass.LoadScene("Game");
		}


	}

	public void UpdatePlayer0(){
		UpdatePlayerLevel(0);		
	}
	
	public void UpdatePlayer1(){
		UpdatePlayerLevel(1);		
	}
	
	public void UpdatePlayer2(){
		UpdatePlayerLevel(2);
	}

	/// <summary>
	/// Upgrades one character with money. Indexes outside showLevel, such as -1 from EndPrompt, and
	/// characters whose showLevel reports no possible upgrade are ignored. The cost is the table
	/// entry at the current level; on success the new level is saved and shown, and the badge spin
	/// plays.
	/// </summary>
	public void UpdatePlayerLevel(int State){
	
		ZSound.zSound.PlaySound("button");	
		if(State<0 || State>=showLevel.Length){
			return;	
		}

		if(showLevel[State].CanUpdateLevel()<=0){
			return;	
		}

		int payMoney=playerLevelOptation[State][playerLevel[State]].payGold;
		// ChangeMoney is given the positive cost here, and a result of 0 or more counts as paid.
		int lostMoney=ZGameClass.ChangeMoney(payMoney);
		if(lostMoney>=0){
			showGoldChange.ChangeShow(1,2,-playerLevelOptation[State][playerLevel[State]].payGold);
		
			playerLevel[State]++;
			ZGameClass.SetPlayerLevel(State,playerLevel[State]);
			showLevel[State].SetPlayerLevel(State,playerLevel[State]);
		
			ZSound.zSound.PlaySound("horn");	

			showMessage.ShowText(ShowText.GetShopText((int)ZGameClass.gameLanguage,7) +payMoney+ShowText.GetShopNext((int)ZGameClass.gameLanguage,3));

			StartCoroutine("ShowUpdatePlayer",State);	
			isToUpdatePlayer=false;
		}else{
		
			ShopOpen(1);	
			shopMessage.ShowText(  ShowText.GetShopText((int)ZGameClass.gameLanguage,3));

			// The shortfall is the cost minus the money held. For a cost of 15 with 3 held, it is
			// 12, which is above 10 and starts pack 3; 10 or less starts pack 2.
			if(isToUpdatePlayer){
				//计算剩余的金币
				int needMoney=payMoney-ZGameClass.GetMoney();
				if(needMoney>10){
					Buy3();		
				}else{
					Buy2();
				}
			}

		}

		UpdateState();
	}
	
	/// <summary>
	/// Sets the badge rotation speed to -360 with its backdrop shown, then after one second stops
	/// it and hides the backdrop.
	/// </summary>
	IEnumerator ShowUpdatePlayer(int Indext){

		buyShow[Indext].speed=-360;
		showBg[Indext].gameObject.SetActiveRecursively(true);

		yield return new WaitForSeconds(1);	
		buyShow[Indext].speed=0;
		showBg[Indext].gameObject.SetActiveRecursively(false);
	}

	/// <summary>
	/// When shopFormCount is not -1, Back stays in this scene and resets to panel 0; otherwise it
	/// loads the Menu scene on its main panel.
	/// </summary>
	public void BackButton(){
		ZSound.zSound.PlaySound("button");
		if(ZGameClass.shopFormCount!=-1){
			ZGameClass.shopShowPanel=0;	
			UpdateShow();
		}else{
			ZGameClass.menuShowPanel=(int)UIPanelType.Main;
			ZGameClass.LoadScene("Menu");
		}
	
	}

	public void StartBack(){
	
		ZSound.zSound.PlaySound("button");
		
		ZGameClass.menuShowPanel=(int)UIPanelType.Main;
		ZGameClass.LoadScene("Menu");
	
	}

	public void Buy0(){
		Buy(0);	
	}
	
	public void Buy1(){
		Buy(1);	
	}
	
	public void Buy2(){
		Buy(2);	
	}
	
	public void Buy3(){
		Buy(3);	
	}

	public void Buy4(){
		Buy(4);	
	}
	
	public void Buy5(){
		Buy(5);	
	}
	
	public void Buy6(){
		Buy(6);	
	}
	
	public void Buy7(){
		Buy(7);	
	}

	/// <summary>
	/// buyIndext is taken only when it is -1; while another index is held, that one stays and is
	/// the pack BuySeccess grants. PayIndext then picks the channel, so StateIndext must be in
	/// range for the code arrays and Good.haveGitem.
	/// </summary>
	void Buy(int StateIndext){
		ZSound.zSound.PlaySound("button");
		if(ZPurchase.buyIndext==-1){
			ZPurchase.buyIndext=StateIndext;
		}

		switch(PayIndext){
		case (int)operator_Type.ShenZhouFU:
			ZDK.Purchase(buyS_Android[StateIndext]); 
			break;
		case (int)operator_Type.MM:
			ZDK.PurchaseMM(bus_MM[StateIndext]);
			break;
		case (int)operator_Type.Other:
			ZDK.PurchaseThree(Good.haveGitem[StateIndext].name,Good.haveGitem[StateIndext].p,Good.haveGitem[StateIndext].pId, StateIndext);
			break;
		case (int)operator_Type.Wo_1:
			ZDK.PurchaseWo(StateIndext);		
			break;
		case (int)operator_Type.GuoPaoFu:
			ZDK.PurchaseGfan(StateIndext);
			break;
		case (int)operator_Type.Baidu:
			ZDK.PurchaseBaidu(StateIndext);
			break;
		case (int)operator_Type.TouchQuick:
			ZDK.Get91PaySerial(StateIndext);
			break;
		}


	}

	/// <summary>
	/// Raises the team cap one step with gold: 6 to 9 costs 500 and 9 to 12 costs 2000. Any other
	/// cap, including 12, leaves needMoney at 0 and does nothing.
	/// </summary>
	void PayAddMaxMoney(){
	
		int needMoney=0;
		switch(ZGameClass.GetHavePlayerNumber()){
		case 6:
			needMoney=500;	
			break;
		case 9:
			needMoney=2000;	
			break;
		}

		if(needMoney!=0){
		
			bool lost=ZGameClass.ChangeGold(-needMoney);
			if(lost){
			
				switch(ZGameClass.GetHavePlayerNumber()){
				case 6:
					ZGameClass.SetHavePlayerNumber(9);	
					break;
				case 9:
					ZGameClass.SetHavePlayerNumber(12);	
					break;
				}
				ZSound.zSound.PlaySound("horn");	
				showMessage.ShowText(ShowText.GetShopText((int)ZGameClass.gameLanguage,6) +needMoney + ShowText.GetShopNext((int)ZGameClass.gameLanguage,2));

				UpdateState();
			}else{
				ShopOpen(1);	
				shopMessage.ShowText(  ShowText.GetShopText((int)ZGameClass.gameLanguage,8) +needMoney+ShowText.GetShopNext((int)ZGameClass.gameLanguage,0));
			
			}

		}

	}

	/// <summary>
	/// Grants the pack in ZPurchase.buyIndext. Packs 0-3 add 500, 2000, 5000 or 8000 gold, and
	/// packs 4-7 call ChangeMoney with -5, -10, -20 or -45, the opposite sign to the upgrade
	/// charge. It then plays the effects, lifts waitCollider, redraws and retries any upgrade that
	/// EndPrompt left pending.
	/// </summary>
	public void BuySeccess(){
		print(ZPurchase.buyIndext);
		switch(ZPurchase.buyIndext){
		case 0:
			ZGameClass.AddGold(500);
			break;
		case 1:
			ZGameClass.AddGold(2000);
			break;
		case 2:
			ZGameClass.AddGold(5000);
			break;
		case 3:
			ZGameClass.AddGold(8000);
			break;
		case 4:
			ZGameClass.ChangeMoney(-5);
			break;
		case 5:
			ZGameClass.ChangeMoney(-10);
			break;
		case 6:
			ZGameClass.ChangeMoney(-20);
			break;
		case 7:
			ZGameClass.ChangeMoney(-45);
			break;
		}
		
		StartCoroutine("ShowSecess");
		StartCoroutine("ShowSecessBg");
		
		waitCollider.SetActiveRecursively(false);
		
		UpdateState();

		UpdatePlayerLevel(EndPrompt.toUpdatePlayer);
	}
	
	/// <summary>
	/// Called every frame: each active reward effect flies toward the gold or money counter at 2
	/// units per second and is switched off once it is within 0.2 of it.
	/// </summary>
	void UpdateShowSecess(){
	
		foreach(GameObject show in showGold){
			if(show.active ){
			
				float distance=Vector3.Distance(show.transform.position , goldObject.transform.position); 
				if(distance<0.2f ){
				
					show.SetActiveRecursively(false);	
				}
				show.transform.position+=(goldObject.transform.position-show.transform.position).normalized * Time.deltaTime*2;

			}
		}
	
		foreach(GameObject show in showMoney){
			if(show.active){
			
				float distance=Vector3.Distance(show.transform.position , moneyObject.transform.position); 
				if(distance<0.2f ){
				
					show.SetActiveRecursively(false);	
				}
				show.transform.position+=(moneyObject.transform.position-show.transform.position).normalized * Time.deltaTime*2;
				
			}
		}
	
	}

	/// <summary>
	/// Switches on the gold effects for packs 0-3, or the money effects for packs 4-7. Each is
	/// placed at that pack's shopForm entry and released 0.1 seconds apart for UpdateShowSecess to
	/// move.
	/// </summary>
	public IEnumerator ShowSecess(){
		
		switch(ZPurchase.buyIndext){
		case 0:
			foreach(GameObject show in showGold){
				show.SetActiveRecursively(true);
				show.transform.position=shopForm[0].transform.position;
			
				yield return new WaitForSeconds(0.1f);	
			}
			break;
		case 1:
			foreach(GameObject show in showGold){
				show.SetActiveRecursively(true);
				show.transform.position=shopForm[1].transform.position;
				
				yield return new WaitForSeconds(0.1f);	
			}

			break;
		case 2:
			foreach(GameObject show in showGold){
				show.SetActiveRecursively(true);
				show.transform.position=shopForm[2].transform.position;
				
				yield return new WaitForSeconds(0.1f);	
			}

			break;
		case 3:
			foreach(GameObject show in showGold){
				show.SetActiveRecursively(true);
				show.transform.position=shopForm[3].transform.position;
				
				yield return new WaitForSeconds(0.1f);	
			}
			break;
		case 4:
			foreach(GameObject show in showMoney ){
				show.SetActiveRecursively(true);
				show.transform.position=shopForm[4].transform.position;
				
				yield return new WaitForSeconds(0.1f);	
			}
			break;
		case 5:
			foreach(GameObject show in showMoney){
				show.SetActiveRecursively(true);
				show.transform.position=shopForm[5].transform.position;
				
				yield return new WaitForSeconds(0.1f);	
			}
			break;
		case 6:
			foreach(GameObject show in showMoney ){
				show.SetActiveRecursively(true);
				show.transform.position=shopForm[6].transform.position;
				
				yield return new WaitForSeconds(0.1f);	
			}
			break;
		case 7:
			foreach(GameObject show in showMoney ){
				show.SetActiveRecursively(true);
				show.transform.position=shopForm[7].transform.position;
				
				yield return new WaitForSeconds(0.1f);	
			}
			break;
		}
		yield return null;	
	}
	
	IEnumerator ShowSecessBg(){
		// The index is copied at the start, so the same backdrop is hidden a second later even if
		// buyIndext changes meanwhile.
		int nowIndext= ZPurchase.buyIndext;
		showShopSceBg[nowIndext].SetActiveRecursively(true);

		yield return new WaitForSeconds(1);	
		showShopSceBg[nowIndext].SetActiveRecursively(false);
	}

	/// <summary>
	/// Lifts the waiting blocker and drops any pending upgrade retry; only pack 5 shows a message.
	/// </summary>
	public void BuyFailure(){
	
		waitCollider.SetActiveRecursively(false);
		int nowBuyIndext=ZPurchase.buyIndext;
		switch(nowBuyIndext){
		case 5:
		showMessage.ShowText(ShowText.GetShopText((int)ZGameClass.gameLanguage,3));
		break;
		}

		isToUpdatePlayer=false;
	}

	public void AddMax(){
		PayAddMaxMoney();
	}

	
	/// <summary>
	/// Redraws both currencies, the levels and the per-character counts, and shows selected/cap
	/// such as "5/9". It greys the start buttons when nothing is selected and greys the add-cap
	/// button once the cap is 12.
	/// </summary>
	void UpdateState(){
		goldLabel.text=""+ZGameClass.GetGold();
		moneyLabel.text=""+ZGameClass.GetMoney();
		
		UpdatePlayerLevelShow();
		
		int countNumber=0;
		for(int i=0;i<haveSelectPlayer.Length;i++){
			countNumber+=haveSelectPlayer[i];	
			showLevel[i].SetHavePlayerCount(haveSelectPlayer[i]);
		}
		showHavePlayerNumber.text= countNumber+"/"+ZGameClass.GetHavePlayerNumber();
		
		if(countNumber==0){
			SetSpriteColor(startButton,new Color(0.5f,0.5f,0.5f,1));
			showAni.SetShowIndext(0);
		}else{
			SetSpriteColor(startButton,new Color(1,1,1,1));
			showAni.SetShowIndext(-1);
		}
		
		if(ZGameClass.GetHavePlayerNumber()==12 ){
			addMaxButton.color=new Color(0.5f,0.5f,0.5f,1);
		}else{
			addMaxButton.color=new Color(1,1,1,1);
		}
	}
	
	void SetSpriteColor(UISprite[] StateSprite,Color ShowColor){
		for(int i=0;i<StateSprite.Length;i++){
			StateSprite[i].color=ShowColor;	
		}
	}

	void UpdateShopUpdate(){
	
	}

	public void BuyGold(){
	
		ZGameClass.shopShowPanel=2;
		ZGameClass.shopFormCount=0;
	}

	public void ShopClose(){
		ZSound.zSound.PlaySound("button");
		shopTweenPosition.transform.localPosition=shopTweenPosition.from;
	}
	
	public void ShopOpen(){
		ZSound.zSound.PlaySound("button");
		shopTweenPosition.transform.localPosition=shopTweenPosition.to;
	}

	public void ShopOpen(int ForIndext){
		ShopOpen();
	}

	public void ShowInf0(){
		ShowInformation(0);
	}

	public void ShowInf1(){
		ShowInformation(1);
	}
	
	public void ShowInf2(){
		ShowInformation(2);
	}
	
	
	/// <summary>
	/// Shows the one information panel at Indext and closes all the others.
	/// </summary>
	void ShowInformation(int Indext){
		for(int i=0;i<showInformation.Length;i++){
			if(Indext==i){
				showInformation[i].Show();
			}else{
				showInformation[i].Close();
			}
		}
	}

	void ButtonLock(){
		showMessage.ShowText(ShowText.GetHaveLockText((int)ZGameClass.gameLanguage));	
	}

	/// <summary>
	/// Level -1 leaves every icon hidden; otherwise only the icon at LevelTypes[level] is shown.
	/// </summary>
	void ChangeShowIcon(){
	
		int showIconForIndext=-1;
		int levelIndext=ZGameClass.level;
		if(levelIndext!=-1){
			showIconForIndext=(int)LevelOptation.LevelTypes[levelIndext];
		}
		for(int i=0;i<showIcon.Length;i++){
			if(i== showIconForIndext ){
				showIcon[i].gameObject.SetActiveRecursively(true);	
			}else{
				showIcon[i].gameObject.SetActiveRecursively(false);	
			}
		}
	}
	
	/// <summary>
	/// Grants the 150 gold offered by CheckPlayerGold, hides the panel and redraws.
	/// </summary>
	void ButtonReceive(){
		ZGameClass.ChangeGold(150);
		panelReceive.Play(false);
		UpdateState();
	}

}

/// <summary>
/// Hp, force and the money cost of the next upgrade for one level of one character.
/// </summary>
[System.Serializable]
public class PlayerLevelState{

	public float hp;
	public float force;
	public int payGold;
	public PlayerLevelState(float Hp,float Force,int PayGold){
		hp=Hp;
		force=Force;
		payGold=PayGold;
	}

}

[System.Serializable]
public class ShowTexture{

	public Texture2D[] texture;

}

[System.Serializable]
public class ShowObject{
	
	public GameObject[] showObject;
	
}

[System.Serializable]
public class ShowColorUI{
	
	public UISprite[] showSprite;
	
}
