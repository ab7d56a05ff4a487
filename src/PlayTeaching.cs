/*
 * Runs the tutorial for levels 0 to 2 and the scripted companion scenes on levels 0, 4 and 14. The
 * tutorial is a state machine: showIndext holds the current step, and the PlayerControl drum
 * events handled by HitButton, HitFastEvent and HitTimeSlow change it. The TeachShow coroutines
 * then show that step by pushing text into changeState every 0.5 seconds. These coroutines are
 * always started and stopped by name, so every step change follows the same pattern: set
 * showIndext, call StopCoroutine, then call StartCoroutine. Update runs the rest each frame: the
 * per-frame text refresh, the repeating hint sound, the help label's flight and the distance check
 * that starts the companion dialog.
 */
using UnityEngine;
using System.Collections;

public class PlayTeaching : MonoBehaviour {
	public UILabel playTeachText;
	public bool isTeach = false;
	public int teachIndext = 0;
	public bool isShow = false;
	public PlayerControl playerControl;
	public bool isZero = false;
	public BoxCollider collider;
	public GUICamera guiCamera;	
	public ChangeShow[] showHit;
	public ChangeShow showHitLeft;
	public ChangeShow showHitRight;
	
	public PositionMove flagPosition;
	public PositionMove ponPosition;
	
	public int flagAllCount = 8;
	public int flagCount = 0;
	protected int haveCount = 3;
	protected int haveShowIndext = 0;	
	
	public MeshRenderer blackBg;
	
	/// <summary>
	/// Current tutorial step. Level 0 uses steps 0 to 6 in TeachShow_0, and levels 1 and 2 use
	/// steps 0 to 7 in TeachShow_1, so the same number means different things per level.
	/// </summary>
	public int showIndext = 0;
	/// <summary>
	/// Step to go back to after a temporary message step ends (steps 4 and 5 on level 0, steps 6
	/// and 7 on levels 1 and 2).
	/// </summary>
	public int previousShowIndext;
	/// <summary>
	/// Row index passed to the ShowText lookups; callers set it before restarting a step so the
	/// step shows the chosen message.
	/// </summary>
	public int showTextIndext = 0;
	public ChangeState changeState;
	public float showTime = 2;
	
	/// <summary>
	/// Counts correct rhythms within a step. On level 0, reaching 4 moves to step 3. On level 1,
	/// steps 1 and 3 reset it to 0 when it reaches 2.
	/// </summary>
	protected int hitCount = 0;
	
	public GameObject leftButton;
	public GameObject rightButton;
	public MusicShowBg musiShowBg;
	public MusicShowBg leftShow;
	public MusicShowBg rightShow;
	
	public ChangeState blackShowBg;
	
	public ShowState leftState;
	public ShowState rightState;
	
	public float waitShowDemoTime = 10;
	/// <summary>
	/// HitButton resets this to waitShowDemoTime on every drum press; Update counts it down only
	/// while isReduiceTime is true.
	/// </summary>
	protected float showDemoEndTime;
	protected bool isReduiceTime = false;
	
	public ShowSay showSay;
	public bool playerCanMove = true;
	/// <summary>
	/// Set once the companion dialog has finished, which stops Update's distance check.
	/// </summary>
	public bool havePonMove = false;
	
	public GameObject oathObject;
	public OathShow oathShow;
	
	/// <summary>
	/// Selects the repeating hint sound in Update: -1 is silent, 0 always plays the PATA rhythm,
	/// and 1 picks by distance to the enemy.
	/// </summary>
	protected int playerIndext = -1;
	public int hitTime = 0;
	
	public bool isShowNewPlayer = false;
	
	public SceneStart sceneStart;	
	public CameraMove cameraMove;
	
	/// <summary>
	/// Rhythm text added after the step text: either the plain pattern or the per-beat coloured
	/// string from GetDrumsTypeText.
	/// </summary>
	public string showPaDaPonText;
	
	/// <summary>
	/// Set by ShowPlayer; CheckAddFlowMove checks it every frame until a WinTag object exists.
	/// </summary>
	public bool isFlowMove = false;
	public ShowCard showCard;
	
	public ShowMovies showMovie;
	
	void Awake(){		
		if(playerControl != null){
		}
		// The help label is filled and hidden here; HitButton shows it only when a rhythm lesson
		// is completed.
		showHelpText.text = ShowText.GetShowPataPon((int)ZGameClass.gameLanguage,1);
		showHelpText.enabled = false;
	}
	
	// Use this for initialization
	void Start () {
		// The first hint sound cannot play until 6 seconds after start.
		nextPlayerTime = Time.time + 6;
		// The first player object's mover; Update measures the companion's distance from it.
		flagPosition = playerControl.sceneStart.havePlayrObject[0].GetComponent<PositionMove>();
		if(ZGameClass.level == 0 || ZGameClass.level == 1 || ZGameClass.level == 2){
			isTeach = true;
		}
		if(isTeach){
			// Speech bubbles stay off on levels 0 and 1; level 1 turns them back on after the
			// first correct PON PON PATA PON.
			if(ZGameClass.level == 0 || ZGameClass.level == 1){
				showSay.SetCanShow(false);
			}			
			StartCoroutine("StartTeach");
		}
		
		if(playerControl != null){
			playerControl.HitButtonEvent += new PlayerControl.HitButtonDelegate(HitButton);
			playerControl.HitFastEvent += new PlayerControl.HitFastDelegate(HitFastEvent);
			playerControl.HitTimeSlowEvent += new PlayerControl.HitTimeSlowDelegate(HitTimeSlow);
		}		
		// Levels other than 0 and 1 skip the manual drum intro: the drum icons finish at once, the
		// music background runs automatically and input is accepted at once. On level 2,
		// StartTeach briefly turns these off again until TeachShow_1 turns them back on.
		if(ZGameClass.level == 0 || ZGameClass.level == 1){
			
		}else{
			leftState.ToEnd();
			rightState.ToEnd();
			musiShowBg.SetIsAutomatic(true);
			playerControl.SetPlayHit(true);
		}
		
		// Level 0 starts with the music background hidden and the black overlay fully opaque
		// (alpha 1).
		if(ZGameClass.level == 0){
			musiShowBg.SetShow(false);
			blackShowBg.SetColorA(1);
		}
		StartCoroutine("ShowPlayer");
		guiCamera.NextLevelButtonEvent += new GUICamera.NextLevelButtonDelegate(NextLevelButtonEvent);
		showMovie.MovieEndEvent += new ShowMovies.MovieEndDelegate(MovieEnd);
	}
	 
	/// <summary>
	/// On level 1 the repeating hint sound is enabled only once the movie has ended.
	/// </summary>
	void MovieEnd(){
		if(ZGameClass.level == 1){
			playerIndext = 0;
		}
	}
	// Update is called once per frame
	void Update () {
		CheckAddFlowMove();
		// When the idle countdown passes zero, jumps to step 13 and restarts TeachShow_0 from that
		// step.
		if(isReduiceTime){
			showDemoEndTime -= Time.deltaTime;
			if(showDemoEndTime < 0){
				isReduiceTime = false;
				showIndext = 13;
				StopCoroutine("TeachShow_0");
				StartCoroutine("TeachShow_0");
			}
		}
		
		// These are the three levels where ShowPlayer places a companion ahead of the player. The
		// dialog starts once, when the first player object comes within 15 units; isShowNewPlayer
		// stops it from starting twice.
		if(ZGameClass.level == 0 || ZGameClass.level == 4 || ZGameClass.level == 14){
			if(!havePonMove && ponPosition != null && flagPosition != null){
				float nowDistance = Vector3.Distance(flagPosition.transform.position,ponPosition.transform.position);
				if(nowDistance < 15 && !isShowNewPlayer){
					isShowNewPlayer = true;
					StartCoroutine("ShowNewPlayerText",ZGameClass.level);
				}
			}
		}
		
		UpdateText();
		
		// Plays a hint sound every 6 seconds while the game state is Start. HitButton pushes
		// nextPlayerTime forward on each recognised rhythm, so the hint is heard only after 6
		// seconds without a valid command. Example for case 1: enemy at x 110 and player at x 100
		// gives a distance of 10, which is under 15, so the PON PON PATA PON hint plays.
		if(Time.time > nextPlayerTime && ZGameClass.GameState == GameState.Start){
			if(playerIndext != -1){
				nextPlayerTime = Time.time + 6;
				switch(playerIndext){
				case 0:
					ZSound.zSound.PlaySound("train_patapatapatapon");
					break;
				case 1:
					if(playerControl.sceneStart.havePlayrObject[0].GetComponent<PositionMove>().enermyObject != null){
						float NowDistance = playerControl.sceneStart.havePlayrObject[0].GetComponent<PositionMove>().enermyObject.transform.position.x - playerControl.sceneStart.havePlayrObject[0].transform.position.x;
						if(Mathf.Abs(NowDistance) < 15){
							ZSound.zSound.PlaySound("train_ponponpatapon");
						}else{
							ZSound.zSound.PlaySound("train_patapatapatapon");
						}
					}else{
						ZSound.zSound.PlaySound("train_patapatapatapon");
					}
					break;
				case 2:
					break;
				}
			}
		}
		
		// Moves the help label toward helpText by a fraction deltaTime of the remaining gap each
		// frame (about 1/60 at 60 fps) and scales it ten times more slowly. The label is hidden
		// once the gap, measured before this frame's move, is under 0.1 units.
		if(isShowHelpText){
			float nowShowDistance = Vector3.Distance(showHelpText.transform.position,helpText.transform.position);
			showHelpText.transform.position = Vector3.Lerp(showHelpText.transform.position,helpText.transform.position,Time.deltaTime);
			showHelpText.transform.localScale = Vector3.Lerp(showHelpText.transform.localScale,helpText.transform.localScale,Time.deltaTime*0.1f);
			if(nowShowDistance < 0.1f){
				isShowHelpText = false;
				showHelpText.enabled = false;
			}
		}
	}
	
	void CheckAddFlowMove(){
		if(isFlowMove){
			WinTag WT = FindObjectOfType(typeof(WinTag)) as WinTag;
			if(WT){
				isFlowMove = false;
				// Makes the second player object follow the WinTag object along x. isFlowMove is
				// cleared first, so the component is added only once.
				ZFollowMove nowFlowMove = playerControl.sceneStart.havePlayrObject[1].AddComponent<ZFollowMove>();
				nowFlowMove.targetObject = WT.gameObject;
				nowFlowMove.isFollow = true;
				nowFlowMove.changeX = true;
			}
		}
	}
	
	/// <summary>
	/// Plays a dialog for the given level. Line index 1 is spoken by the first player object and
	/// every other line by the second, with the camera turning to each speaker, 1.5 seconds per
	/// line, while the first player cannot move. Afterwards the companion's PositionMove is turned
	/// back on and the card show starts. Any other level only resets the camera and starts the
	/// cards.
	/// </summary>
	IEnumerator ShowNewPlayerText(int Level){
		yield return null;
		string[] nowShow = new string[0];
		switch(Level){
		case 0:
			nowShow = ShowText.GetKnifeText((int)ZGameClass.gameLanguage);
			// On level 0 this also pauses the tutorial coroutine for 4.5 seconds so the dialog is
			// not talked over.
			StartCoroutine(WiatTimeShow(4.5f));
			sceneStart.havePlayrObject[0].GetComponent<PositionMove>().canMove = false;
			for(int i=0;i<nowShow.Length;i++){
				if(i == 1){
					showSay.ShowTexts(sceneStart.havePlayrObject[0].gameObject,nowShow[i],1);
					cameraMove.ShowBoss(sceneStart.havePlayrObject[0].gameObject,true);
				}else{
					showSay.ShowTexts(sceneStart.havePlayrObject[1].gameObject,nowShow[i],1);
					cameraMove.ShowBoss(sceneStart.havePlayrObject[1].gameObject,true);
				}
				yield return new WaitForSeconds(1.5f);
			}
			sceneStart.havePlayrObject[0].GetComponent<PositionMove>().canMove = true;
			break;
		case 4:
			nowShow = ShowText.Get1Text((int)ZGameClass.gameLanguage);
			sceneStart.havePlayrObject[0].GetComponent<PositionMove>().canMove = false;
			for(int i=0;i<nowShow.Length;i++){
				if(i == 1){
					showSay.ShowTexts(sceneStart.havePlayrObject[0].gameObject,nowShow[i],1);
					cameraMove.ShowBoss(sceneStart.havePlayrObject[0].gameObject,true);
				}else{
					showSay.ShowTexts(sceneStart.havePlayrObject[1].gameObject,nowShow[i],1);
					cameraMove.ShowBoss(sceneStart.havePlayrObject[1].gameObject,true);
				}
				yield return new WaitForSeconds(1.5f);
			}
			sceneStart.havePlayrObject[0].GetComponent<PositionMove>().canMove = true;
			break;
		case 14:
			nowShow = ShowText.Get2Text((int)ZGameClass.gameLanguage);
			sceneStart.havePlayrObject[0].GetComponent<PositionMove>().canMove = false;
			for(int i=0;i<nowShow.Length;i++){
				if(i == 1){
					showSay.ShowTexts(sceneStart.havePlayrObject[0].gameObject,nowShow[i],1);
					cameraMove.ShowBoss(sceneStart.havePlayrObject[0].gameObject,true);
				}else{
					showSay.ShowTexts(sceneStart.havePlayrObject[1].gameObject,nowShow[i],1);
					cameraMove.ShowBoss(sceneStart.havePlayrObject[1].gameObject,true);
				}
				yield return new WaitForSeconds(1.5f);
			}
			sceneStart.havePlayrObject[0].GetComponent<PositionMove>().canMove = true;
			break;
		default:
			cameraMove.ShowBoss(false);
			showCard.StartShowCard();
			yield break;
		}		
		havePonMove = true;
		ponPosition.enabled = true;
		cameraMove.ShowBoss(false);
		showCard.StartShowCard();
	}
	
	IEnumerator ShowPlayerSay(){
		// Waits one frame, then turns speech bubbles off and points showSay at the companion.
		yield return null;
		showSay.SetCanShow(false);
		showSay.SetShowPlayer(ponPosition.gameObject);
	}	
	
	public void CheckShowHit(bool StateShow,int StateIndext){		
		if(StateShow)
			showHit[StateIndext].Show();		
	}
	
	/// <summary>
	/// Blocks input and stops all automatic drum displays, waits one frame plus 3 seconds, then
	/// starts the level's step coroutine by name (levels 0, 1 and 2 map to TeachShow_0, TeachShow_1
	/// and TeachShow_2). Starting by name matters: StopCoroutine with a string only stops
	/// coroutines that were started with a string.
	/// </summary>
	public IEnumerator StartTeach(){
		playerControl.SetPlayHit(false);
		musiShowBg.SetIsAutomatic(false);
		leftShow.SetIsAutomatic(false);
		rightShow.SetIsAutomatic(false);
		print("Level" + ZGameClass.level);
		flagPosition = playerControl.sceneStart.havePlayrObject[0].GetComponent<PositionMove>();
		yield return null;
		yield return new WaitForSeconds(3);		
		StartCoroutine("TeachShow_" + ZGameClass.level);
	}
	
	/// <summary>
	/// Moves the companion ahead on x by 80, 95 or 130 units for levels 0, 4 and 14; on level 0 it
	/// also lowers the companion's HP by 80. Two seconds later WiatTimeChangePon turns off its
	/// PositionMove so it stands still, and isFlowMove is set. Every other level exits at once.
	/// </summary>
	IEnumerator ShowPlayer(){
		yield return null;
		Vector3 nowAddDistance = new Vector3(0,0,0);
		switch(ZGameClass.level){
		case 0:
			nowAddDistance = new Vector3(80,0,0);
			ponPosition = playerControl.sceneStart.havePlayrObject[1].GetComponent<PositionMove>();
			ponPosition.playerProperty.ChangeHp(-80);
			break;
		case 4:
			nowAddDistance = new Vector3(95,0,0);
			break;
		case 14:
			nowAddDistance = new Vector3(130,0,0);
			break;
		default:
			yield break;
		}
		ponPosition = playerControl.sceneStart.havePlayrObject[1].GetComponent<PositionMove>();
		ponPosition.transform.position += nowAddDistance;
		StartCoroutine("WiatTimeChangePon");
		yield return new WaitForSeconds(2);
		isFlowMove = true;
	}
	
	IEnumerator WiatTimeChangePon(){
		yield return new WaitForSeconds(2);
		ponPosition.enabled = false;
	}
	
	/// <summary>
	/// Runs one level 0 step. Looping steps refresh their text every 0.5 seconds until showIndext
	/// is changed elsewhere; steps that end on their own restart this coroutine for the step they
	/// return to.
	/// </summary>
	public IEnumerator TeachShow_0(){
		if(ZGameClass.GameState == GameState.End){
			StopCoroutine("TeachShow_0");
		}
		yield return null;	
		// Clears both automatic drum displays so that only the current step turns one on.
		leftShow.SetIsAutomatic(false);
		rightShow.SetIsAutomatic(false);
		switch(showIndext){
		// Shows the left (PATA) drum; HitButton moves on to step 1 on a Pata press.
		case 0:
			leftShow.SetIsAutomatic(true);
			leftShow.SetShow();
			while(showIndext == 0){
				changeState.SetShowText(ShowText.GetPlayerTeachingText_0(showTextIndext,(int)ZGameClass.gameLanguage));
				changeState.SetIndext(1);
				changeState.SetChangeType(ChangeState.ChangeType.Reduice);
				yield return new WaitForSeconds(0.5f);
			}
			break;
		// Shows the right (PON) drum; a Pon press moves on to step 2.
		case 1:
			showTextIndext = 1;
			leftShow.SetIsAutomatic(false);
			rightShow.SetIsAutomatic(true);
			rightShow.SetShow(true);
			while(showIndext == 1){
				changeState.SetShowText(ShowText.GetPlayerTeachingText_0(showTextIndext,(int)ZGameClass.gameLanguage));
				changeState.SetIndext(1);
				changeState.SetChangeType(ChangeState.ChangeType.Reduice);
				yield return new WaitForSeconds(0.5f);
			}
			break;
		case 2:
			// The text advances with progress: after one correct rhythm hitCount is 1, so row 3 is
			// shown.
			showTextIndext = 2 + hitCount;	
			musiShowBg.SetIsAutomatic(true);
			playerControl.SetPlayHit(true);
			while(showIndext == 2){
				string NowS = ShowText.GetPlayerTeachingText_0(showTextIndext,(int)ZGameClass.gameLanguage) + showPaDaPonText;
				changeState.SetShowText(NowS);
				changeState.SetIndext(1);
				changeState.SetChangeType(ChangeState.ChangeType.Reduice);
				yield return new WaitForSeconds(0.5f);
			}
			break;
		case 3:
			showTextIndext = 29;
			musiShowBg.SetIsAutomatic(true);
			playerControl.SetPlayHit(true);
			while(showIndext == 3){
				string NowS = ShowText.GetPlayerTeachingText_0(showTextIndext,(int)ZGameClass.gameLanguage);
				changeState.SetShowText(NowS);
				changeState.SetIndext(1);
				changeState.SetChangeType(ChangeState.ChangeType.Reduice);
				yield return new WaitForSeconds(0.5f);
			}
			
			break;
		case 4:
			// Praise sequence: rows 6, 7, 8 and 9 at 0.5 seconds each, about 2 seconds in all.
			// When the index reaches 10 the coroutine returns to previousShowIndext, which
			// HitButton sets to 2.
			showTextIndext = 6;
			while(showIndext == 4){
				changeState.SetShowText(ShowText.GetPlayerTeachingText_0(showTextIndext,(int)ZGameClass.gameLanguage));
				changeState.SetIndext(1);
				changeState.SetChangeType(ChangeState.ChangeType.Reduice);
				yield return new WaitForSeconds(0.5f);
				showTextIndext ++;
				if(showTextIndext == 10){
					showIndext = previousShowIndext;
					StopCoroutine("TeachShow_0");
					StartCoroutine("TeachShow_0");
					break;
				}
			}
			break;
		case 5:
			// Temporary message. The caller sets the row first: 30 for an off-beat hit, 32 for a
			// too-fast one. It is shown for 2 seconds, then the previous step resumes. No Stop
			// call is needed here because this run ends right after.
			changeState.SetShowText(ShowText.GetPlayerTeachingText_0(showTextIndext,(int)ZGameClass.gameLanguage));
			changeState.SetIndext(2.5f);
			changeState.SetChangeType(ChangeState.ChangeType.Reduice);
			yield return new WaitForSeconds(2);
			changeState.SetShowText(string.Empty);			
			showIndext = previousShowIndext;
			StartCoroutine("TeachShow_0");
			break;
		case 6:
			while(showIndext == 6){
				// Chooses the hint by distance: row 21 when the enemy is within 15 units on x,
				// otherwise, or when there is no enemy, row 20, both from the
				// GetPlayerTeachingText_1 table.
				if(playerControl.sceneStart.havePlayrObject[0].GetComponent<PositionMove>().enermyObject != null){
					float NowDistance = playerControl.sceneStart.havePlayrObject[0].GetComponent<PositionMove>().enermyObject.transform.position.x - playerControl.sceneStart.havePlayrObject[0].transform.position.x;					
					if(Mathf.Abs(NowDistance) < 15){
						showTextIndext = 21;
					}else{
						showTextIndext = 20;
					}
				}else{
					showTextIndext = 20;
				}
				changeState.SetShowText(ShowText.GetPlayerTeachingText_1(showTextIndext,(int)ZGameClass.gameLanguage));
				changeState.SetIndext(1);
				changeState.SetChangeType(ChangeState.ChangeType.Reduice);
				yield return new WaitForSeconds(0.5f);
			}
			break;
		}
	}
	
	/// <summary>
	/// Runs one step for levels 1 and 2. The steps are tested with consecutive ifs instead of a
	/// switch, so after one step's loop ends the same run goes on into any later block whose number
	/// matches the new showIndext.
	/// </summary>
	public IEnumerator TeachShow_1(){
		if(ZGameClass.GameState == GameState.End){
			StopCoroutine("TeachShow_1");
		}
		yield return null;
		
		// Every run turns on automatic music and drum input.
		musiShowBg.SetIsAutomatic(true);
		playerControl.SetPlayHit(true);
		if(showIndext == 0){
			showPaDaPonText = "PATA   PATA   PATA   PON";
			showTextIndext = 0;
			// Steps 0 to 3 only keep the ChangeState timing going here; the text for those steps
			// is written each frame by UpdateText.
			while(showIndext == 0){
				changeState.SetIndext(1);
				changeState.SetChangeType(ChangeState.ChangeType.Reduice);
				yield return new WaitForSeconds(0.5f);
			}
		}
		
		if(showIndext == 1){
			showTextIndext = 1;
			leftState.ToEnd();
			rightState.ToEnd();
			while(showIndext == 1){
				changeState.SetIndext(1);
				changeState.SetChangeType(ChangeState.ChangeType.Reduice);
				yield return new WaitForSeconds(0.5f);
			}
		}
		
		if(showIndext == 2){
			showTextIndext = 2;
			while(showIndext == 2){
				changeState.SetIndext(1);
				changeState.SetChangeType(ChangeState.ChangeType.Reduice);
				yield return new WaitForSeconds(0.5f);
			}
		}
		
		if(showIndext == 3){
			showTextIndext = 3;
			while(showIndext == 3){
				changeState.SetIndext(1);
				changeState.SetChangeType(ChangeState.ChangeType.Reduice);
				yield return new WaitForSeconds(0.5f);
			}
		}
		
		// Distance-based hint, the same as level 0's step 6. Level 2 starts here through
		// TeachShow_2.
		if(showIndext == 4){
			while(showIndext == 4){
				if(playerControl.sceneStart.havePlayrObject[0].GetComponent<PositionMove>().enermyObject != null){
					float NowDistance = playerControl.sceneStart.havePlayrObject[0].GetComponent<PositionMove>().enermyObject.transform.position.x - playerControl.sceneStart.havePlayrObject[0].transform.position.x;					
					if(Mathf.Abs(NowDistance) < 15){
						showTextIndext = 21;
					}else{
						showTextIndext = 20;
					}
				}else{
					showTextIndext = 20;
				}
				changeState.SetShowText(ShowText.GetPlayerTeachingText_1(showTextIndext,(int)ZGameClass.gameLanguage));
				changeState.SetIndext(1);
				changeState.SetChangeType(ChangeState.ChangeType.Reduice);
				yield return new WaitForSeconds(0.5f);
			}
		}
		
		// Praise rows 6 to 9, then back to step 1 if hitCount is under 2, otherwise step 3.
		// Example: a correct rhythm in step 0 leaves hitCount at 0, so the coroutine comes back to
		// step 1.
		if(showIndext == 6){
			showTextIndext = 6;
			leftShow.SetIsAutomatic(false);
			rightShow.SetIsAutomatic(false);
			while(showIndext == 6){
				changeState.SetShowText(ShowText.GetPlayerTeachingText_0(showTextIndext,(int)ZGameClass.gameLanguage));
				changeState.SetIndext(1);
				changeState.SetChangeType(ChangeState.ChangeType.Reduice);
				yield return new WaitForSeconds(0.5f);
				showTextIndext ++;
				if(showTextIndext == 10){
					if(hitCount < 2){
						showIndext = 1;
					}else{
						showIndext = 3;
					}
					StopCoroutine("TeachShow_1");
					StartCoroutine("TeachShow_1");
					break;
				}
			}
		}
		
		// Temporary message: the row from showTextIndext (30, 31 or 32) is shown for 2 seconds,
		// then the stored step resumes.
		if(showIndext == 7){
			leftShow.SetIsAutomatic(false);
			rightShow.SetIsAutomatic(false);
			changeState.SetShowText(ShowText.GetPlayerTeachingText_0(showTextIndext,(int)ZGameClass.gameLanguage));
			changeState.SetIndext(2);
			changeState.SetChangeType(ChangeState.ChangeType.Reduice);
			yield return new WaitForSeconds(2);
			changeState.SetShowText(string.Empty);			
			showIndext = previousShowIndext;
			StartCoroutine("TeachShow_1");
		}
	}
	
	/// <summary>
	/// Level 2 skips the lessons and starts at step 4 of the level 1 flow.
	/// </summary>
	public IEnumerator TeachShow_2(){
		yield return null;
		showIndext = 4;
		StartCoroutine("TeachShow_1");
	}
	
	/// <summary>
	/// Too-fast input. On level 0 it shows row 32 through step 5. previousShowIndext is not
	/// overwritten while in step 4, so praise still returns to step 2. On levels 1 and 2 it uses
	/// step 7 and always restarts, so the 2-second message starts its time again.
	/// </summary>
	void HitFastEvent(){
		switch(ZGameClass.level){
		case 0:
			showTextIndext = 32;
			if(showIndext != 5){
				if(showIndext != 4){
					previousShowIndext = showIndext;
				}
				showIndext = 5;
				StopCoroutine("TeachShow_0");
				StartCoroutine("TeachShow_0");
			}
			break;
		case 1:
		case 2:
			if(showIndext != 7){
				if(showIndext != 6){
					previousShowIndext = showIndext;
				}
				showIndext = 7;
			}
			showTextIndext = 32;		
			StopCoroutine("TeachShow_1");
			StartCoroutine("TeachShow_1");
			break;
		}
	}	
	
	/// <summary>
	/// Called every frame from Update, so the coloured rhythm in showPaDaPonText shows as soon as a
	/// beat is hit. When PlayerControl's hitDrumsCount is 0, the step's plain pattern is restored:
	/// PON PON PATA PON for level 1 step 2, PATA PATA PATA PON elsewhere.
	/// </summary>
	public void UpdateText(){
		switch(ZGameClass.level){
		case 0:
			if(showIndext == 0){
				changeState.SetShowText(ShowText.GetPlayerTeachingText_0(showTextIndext,(int)ZGameClass.gameLanguage));
			}			
			if(showIndext == 1){
				changeState.SetShowText(ShowText.GetPlayerTeachingText_0(showTextIndext,(int)ZGameClass.gameLanguage));
			}			
			if(showIndext == 2){
				changeState.SetShowText(ShowText.GetPlayerTeachingText_0(showTextIndext,(int)ZGameClass.gameLanguage) + showPaDaPonText);	
				if(playerControl.hitDrumsCount == 0){
					showPaDaPonText = "PATA   PATA   PATA   PON";				
				}
			}
			if(showIndext == 3){
				changeState.SetShowText(ShowText.GetPlayerTeachingText_0(showTextIndext,(int)ZGameClass.gameLanguage));
				if(playerControl.hitDrumsCount == 0){
					showPaDaPonText = "PATA   PATA   PATA   PON";				
				}
			}	
			break;
		case 1:
			if(showIndext == 0){
				changeState.SetShowText(ShowText.GetPlayerTeachingText_1(showTextIndext,(int)ZGameClass.gameLanguage) + showPaDaPonText);	
				if(playerControl.hitDrumsCount == 0){
					showPaDaPonText = "PATA   PATA   PATA   PON";				
				}				
			}
			if(showIndext == 1){
				changeState.SetShowText(ShowText.GetPlayerTeachingText_1(showTextIndext,(int)ZGameClass.gameLanguage) + showPaDaPonText);	
				if(playerControl.hitDrumsCount == 0){
					showPaDaPonText = "PATA   PATA   PATA   PON";				
				}
			}
			if(showIndext == 2){
				changeState.SetShowText(ShowText.GetPlayerTeachingText_1(showTextIndext,(int)ZGameClass.gameLanguage) + showPaDaPonText);	
				if(playerControl.hitDrumsCount == 0){
					showPaDaPonText = "PON   PON   PATA   PON";
				}
			}
			if(showIndext == 3){
				changeState.SetShowText(ShowText.GetPlayerTeachingText_1(showTextIndext,(int)ZGameClass.gameLanguage));
			}		
			if(showIndext == 6){
				changeState.SetShowText(ShowText.GetPlayerTeachingText_0(showTextIndext,(int)ZGameClass.gameLanguage));
			}
			break;
		case 2:
			break;
		}
	}
	
	public void ShowOath(bool State){
		musiShowBg.SetShow(false);
		oathObject.SetActiveRecursively(State);
	}
	
	/// <summary>
	/// Plays the sounds HelpPon0 to HelpPon3, 0.5 seconds apart, about 2 seconds in all.
	/// </summary>
	public IEnumerator ShowHelpPonSondTime(){
		int nowI = 0;
		while(nowI < 4){
			playerControl.zSound.PlaySound("HelpPon" + nowI);
			yield return new WaitForSeconds(0.5f);
			nowI ++;
		}
	}
	
	public IEnumerator WaitTimeShowGo(){
		// A local counter hides the field of the same name, so the tutorial state is left as it is
		// while rows 6 to 9 are shown.
		int showTextIndext = 6;
		while(showTextIndext < 10){
			yield return null;
			changeState.SetShowText(ShowText.GetPlayerTeachingText_1(showTextIndext,(int)ZGameClass.gameLanguage));
			changeState.SetIndext(1);
			changeState.SetChangeType(ChangeState.ChangeType.Reduice);
			yield return new WaitForSeconds(0.5f);
			showTextIndext ++;
		}
	}
	
	public bool GetIsTeach(){
		return isTeach;
	}
	
	/// <summary>
	/// Does nothing while isShow is true; otherwise hides the drum icon at that index if it exists.
	/// </summary>
	public void HitDrums(int StateIndext){
		if(isShow){
			return;
		}
		if(showHit[StateIndext]){
			showHit[StateIndext].SetShow(false);
		}
	}
	
	public void HitDrumsType(int HitCount){
		StartCoroutine("HitDrumsTypeTime",HitCount);
	}
	
	public IEnumerator HitDrumsTypeTime(int HitCount){
		yield return null;
	}
	
	public void HitDurmesTimeError(){
	}
	
	public void HitDrumeSlowTime(){
		// Only acts in level 0 step 6, switching to step 9 and restarting TeachShow_0.
		if(ZGameClass.level == 0 && showIndext == 6){
			showIndext = 9;
			StopCoroutine("TeachShow_0");
			StartCoroutine("TeachShow_0");
		}
	}
	
	public void ChangeBoxCollider(bool State){
		collider.enabled = State;
	}
	
	/// <summary>
	/// Handles every drum press: it lights the matching drum icon and restarts the idle countdown,
	/// then moves the level's step on. The off-beat check runs after the step logic, so it can
	/// replace a step that was just entered unless that step is a message step.
	/// </summary>
	public void HitButton(DrumsType StateDrumsType){		
		switch(StateDrumsType){
		case DrumsType.Pata:
			leftState.SetShow();
			break;
		case DrumsType.Pon:
			rightState.SetShow();
			break;
		}		
		showDemoEndTime = waitShowDemoTime;
		if(ZGameClass.level == 0){
			switch(showIndext){			
			case 0:
				// Only the drum being taught advances the step; the other drum is ignored.
				if(StateDrumsType == DrumsType.Pata){
					showIndext = 1;
					StopCoroutine("TeachShow_0");
					StartCoroutine("TeachShow_0");
				}
				
				break;
			case 1:
				if(StateDrumsType == DrumsType.Pon){					
					showIndext = 2;
					// Entering the rhythm lesson also turns on the PATA hint sound.
					playerIndext = 0;					
					showPaDaPonText = "PATA   PATA   PATA   PON";
					StopCoroutine("TeachShow_0");
					StartCoroutine("TeachShow_0");
				}
				break;
			case 2:
				// hitDrumsType 0 means the full PATA PATA PATA PON was recognised. Example: the
				// fourth success makes hitCount 4, which ends the lesson in step 3 and sends the
				// help label flying instead of showing praise.
				DrumsType[] FormDrums = new DrumsType[]{DrumsType.Pata,DrumsType.Pata,DrumsType.Pata,DrumsType.Pon};
				showPaDaPonText = GetDrumsTypeText(FormDrums,playerControl.haveHitButton);
				if(playerControl.hitDrumsType == 0){
					showIndext = 4;
					previousShowIndext = 2;
					hitCount ++;
					if(hitCount == 4){
						showIndext = 3;
						showHelpText.enabled = true;
						showHelpText.text = ShowText.showPataText[0];
						isShowHelpText = true;
					}
					StopCoroutine("TeachShow_0");
					StartCoroutine("TeachShow_0");
				}
				break;
			}
			// An off-beat hit (hitDrumsTime is -1) shows row 30 through step 5. previousShowIndext
			// is kept while in step 4 or 5, so the return target stays correct.
			if(playerControl.hitDrumsTime == -1){
				showTextIndext = 30;
				if(showIndext != 5 && showIndext != 4){
					previousShowIndext = showIndext;
					showIndext = 5;
					StopCoroutine("TeachShow_0");
					StartCoroutine("TeachShow_0");
				}
			}
		}else if(ZGameClass.level == 1){
			switch(showIndext){
			case 0:
				// In step 0, the first correct PATA rhythm goes straight to praise without
				// changing hitCount.
				DrumsType[] FormDrums = new DrumsType[]{DrumsType.Pata,DrumsType.Pata,DrumsType.Pata,DrumsType.Pon};
				showPaDaPonText = GetDrumsTypeText(FormDrums,playerControl.haveHitButton);
				if(playerControl.hitDrumsType == 0){
					showIndext = 6;
					StopCoroutine("TeachShow_1");
					StartCoroutine("TeachShow_1");
				}
				break;
			case 1:
			case 3:
				// Steps 1 and 3 share the counting logic, but only step 1 shows the coloured PATA
				// pattern. Example: the second success in step 1 makes hitCount 2, which moves to
				// step 2, switches the hint sound to mode 1 and resets the count.
				if(showIndext == 1){
					FormDrums = new DrumsType[]{DrumsType.Pata,DrumsType.Pata,DrumsType.Pata,DrumsType.Pon};
					showPaDaPonText = GetDrumsTypeText(FormDrums,playerControl.haveHitButton);				
				}
				if(playerControl.hitDrumsType == 0){
					hitCount ++;
					if(hitCount == 0){
						
					}else if(hitCount == 2){
						showIndext = 2;
						StopCoroutine("TeachShow_1");
						StartCoroutine("TeachShow_1");
						playerIndext = 1;
						hitCount = 0;
					}else{
						showIndext = 6;
						StopCoroutine("TeachShow_1");
						StartCoroutine("TeachShow_1");
					}
				}
				break;
			case 2:
				// hitDrumsType 1 means PON PON PATA PON was recognised. Each success turns speech
				// bubbles back on.
				FormDrums = new DrumsType[]{DrumsType.Pon,DrumsType.Pon,DrumsType.Pata,DrumsType.Pon};
				showPaDaPonText = GetDrumsTypeText(FormDrums,playerControl.haveHitButton);				
				if(playerControl.hitDrumsType == 1){
					showSay.SetCanShow(true);
					hitCount ++;
				}
				// This check runs on every press in step 2, not only on successes; at 2 it moves
				// to the distance hint and shows the PON help label.
				if(hitCount == 2){
					showIndext = 4;
					StopCoroutine("TeachShow_1");
					StartCoroutine("TeachShow_1");
					showHelpText.enabled = true;
					showHelpText.text = ShowText.showPonText[0];
					isShowHelpText = true;
				}
				break;
			}
			if(playerControl.hitDrumsTime == -1){				
				// Keeps previousShowIndext when already in a message step so the return target is
				// not lost; the restart always happens.
				if(showIndext != 6 && showIndext != 7){
					previousShowIndext = showIndext;					
					showIndext = 7;
				}
				showTextIndext = 30;
				StopCoroutine("TeachShow_1");
				StartCoroutine("TeachShow_1");
			}
		}else if(ZGameClass.level == 2){
			if(playerControl.hitDrumsTime == -1){				
				if(showIndext != 6 && showIndext != 7){
					previousShowIndext = showIndext;					
					showIndext = 7;
				}
				showTextIndext = 30;
				StopCoroutine("TeachShow_1");
				StartCoroutine("TeachShow_1");
			}
		}
		// Only a recognised rhythm (type 0 or 1) pushes the hint sound back a full 6 seconds.
		if(playerControl.hitDrumsType == 0 || playerControl.hitDrumsType == 1){
			nextPlayerTime = Time.time + 6;
		}
	}	
	
	/// <summary>
	/// Time after which Update may play the next hint sound.
	/// </summary>
	public float nextPlayerTime;	
	
	public UILabel showHelpText;
	public UILabel helpText;
	public bool isShowHelpText;
	
	/// <summary>
	/// Only acts while the message step 7 is active: it swaps the text to row 31 and restarts the
	/// 2-second message. On level 1 this also needs the last input to be a recognised rhythm that
	/// was off-beat.
	/// </summary>
	public void HitTimeSlow(){
		if(ZGameClass.level == 0 || ZGameClass.level == 2){
			if(showIndext == 7){
				showTextIndext = 31;
				StopCoroutine("TeachShow_1");
				StartCoroutine("TeachShow_1");
			}
		}else if(ZGameClass.level == 1){
			if(showIndext == 7){
				if(playerControl.hitDrumsType == 0 || playerControl.hitDrumsType == 1){
					if(playerControl.hitDrumsTime == -1){
						showTextIndext = 31;
						StopCoroutine("TeachShow_1");
						StartCoroutine("TeachShow_1");
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Builds a coloured rhythm string. Each expected beat is green if the same drum was hit in
	/// that slot, red if a different drum was hit, and uncoloured if the slot is DrumsType.Null;
	/// [-] closes each colour. ToDrums needs at least as many entries as FormDrums. Example:
	/// expected PATA PATA PATA PON with hits Pata, Pon, Null, Null gives a green PATA, a red PATA,
	/// then plain PATA and PON.
	/// </summary>
	string GetDrumsTypeText(DrumsType[] FormDrums,DrumsType[] ToDrums){		
		string nowS = string.Empty;
		for(int i=0;i<FormDrums.Length;i++){
			string newColor = string.Empty;
			if(FormDrums[i] == ToDrums[i]){
				newColor = "[12ff00]";
			}
			
			if(FormDrums[i] != ToDrums[i]){
				if(ToDrums[i] != DrumsType.Null){
					newColor = "[ff0000]";	
				}
			}
			nowS += newColor;
			switch(FormDrums[i]){
			case DrumsType.Pata:
				nowS += "PATA[-]   ";				
				break;
			case DrumsType.Pon:
				nowS += "PON[-]   ";
				break;
			}
		}
		
		return nowS;
	}
	
	/// <summary>
	/// On level 1 the next-level button opens the oath screen instead; EndOath is what finally
	/// calls NextLevel.
	/// </summary>
	public void NextLevelButtonEvent(){
		if(ZGameClass.level == 1){
			StartCoroutine("EndShowOath");
		}
	}
	
	public IEnumerator EndShowOath(){
		yield return null;
		// Turns the collider on so the oath can be tapped, and hides the music background behind
		// it.
		ChangeBoxCollider(true);
		musiShowBg.SetShow(false);
		oathObject.SetActiveRecursively(true);
	}
	
	public void HitOath(){
		oathShow.Show();
	}
	
	/// <summary>
	/// Reverses EndShowOath, then moves to the next level.
	/// </summary>
	public void EndOath(){
		ChangeBoxCollider(false);
		oathObject.SetActiveRecursively(false);		
		guiCamera.NextLevel();
	}
	
	/// <summary>
	/// Pauses the level's step coroutine for the given time, then starts it again for the current
	/// showIndext.
	/// </summary>
	public IEnumerator WiatTimeShow(float ShowTime){
		StopCoroutine("TeachShow_" + ZGameClass.level);		
		yield return new WaitForSeconds(ShowTime);
		StartCoroutine("TeachShow_" + ZGameClass.level);
	}
}
