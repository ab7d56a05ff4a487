/*
 * Drives a boss each frame: gravity, target choice in BossAI, skill timing in CheckSkillState,
 * periodic speech, and a forward jump when it falls behind the player flag. Once the cooldown has
 * passed and an enemy is in range, BossAI calls Attack. Attack picks a random skill, starts that
 * skill's coroutine through bossSkillDelegate, and records the skill in showSkill and its start
 * time in startSkillTime. CheckSkillState switches the colliders, particles, lightning and camera
 * shake of showSkill on and off at offsets from startSkillTime. The skill coroutines then call
 * ToNormal, which clears isBossAttack and the per-skill flags. Speech runs through ShowTextTime,
 * and isShowSay lets only one text sequence run at a time.
 */
using UnityEngine;
using System.Collections;

public class PositionMoveBoss : PositionMove {
	
	public int bossIndext = 0;

	public float nextAttackTime;
	public float attackIntervalTime;
	/// <summary>
	/// Holds indices into bossSkill, not skill types; Attack chooses among them uniformly.
	/// </summary>
	public int[] haveSkill;
	public enum BossSkillTypes{
		BossSkillAdvance,Lightning,Default,Max_null
	}
	public delegate void BossSkillType();
	/// <summary>
	/// Indexed by the numeric value of BossSkillTypes, so slots 0, 1 and 2 must stay in enum order;
	/// Max_null has no slot.
	/// </summary>
	protected BossSkillType[] bossSkillDelegate = new BossSkillType[3];
	[System.Serializable]
	public class BossSkill{
		public BossSkillTypes bossSkillType;
		public string attackName;
		public ColliderEnter[] attackCollider;
		public float colliderCheckTime;
		public float colliderShowTime;
		public bool isShowCollider;
		public ParticleSystem showEmit;
		public bool isShowEmit;
		public float emitTime;
		public float showEmitTime;
		/// <summary>
		/// A value of -1 means the skill never shakes the camera.
		/// </summary>
		public float showShakeTime = -1;
		public bool isShowShake;
		
	    public string[] playerSound;
		public bool canPlaySound;
		
		public void SetColliderState(bool State){
			for(int i=0;i<attackCollider.Length;i++){
				attackCollider[i].SetShow(State);
			}
		}
	}
	public BossSkill[] bossSkill;
	public BossSkill showSkill;
	public bool isBossAttack;
	public bool isAdvance;
	public BossStartShow bossStartShow;
	public Lightning lightning;
	public int randomAttackCount;
	public float startSkillTime;
	public float toNearEnemyDistance;
	protected ShowSay showSay;
	protected bool isShowSay;
	protected BossShowText bossShowText;
	protected float nextBossShowTime;
	protected GameObject playerFlag;
	public ParticleSystem moveParticle;
	
	void Start () {
		forwardPosition = ForwardPosition.ForwardLeft;
		base.SetColliderAttack(false);
		
		bossSkillDelegate[0] = BossSkillAdvance;
		bossSkillDelegate[1] = BossSkillLightning;
		bossSkillDelegate[2] = BossSkillDefault;
		
		// Taking damage can start the Advance reaction, and death interrupts everything and shows
		// the death lines.
		playerProperty.HarmEvent+=HarmEvent;
		playerProperty.DieEvent+=Die;
		
		showSay = (ShowSay)FindObjectOfType(typeof(ShowSay));
		bossShowText = ShowText.GetBossShowText(bossIndext);
	}
	
	public override void Update () {
		// Gravity is skipped during a skill, except Advance, whose dashes move the boss and need
		// ground handling.
		if(!isBossAttack){
			UsGravity();
			if(controller.isGrounded && isFly){
				SetVelocity(VelocityType.Local,new Vector3(0,0,0),"Update");
				isFly = false;
			}
		} else {
			if(showSkill.bossSkillType == BossSkillTypes.BossSkillAdvance){
				UsGravity();
			}
		}
		BossAI();
		CheckSkillState();
		// While the boss is alive, one random line of the current language is shown for 2 seconds
		// every 10 seconds.
		if(Time.time > nextBossShowTime && playerProperty.isDie == false){
			nextBossShowTime = Time.time + 10f;
			string[] tempText = bossShowText.normal[(int)ZGameClass.gameLanguage];
			StartCoroutine(ShowTextTime(new string[]{tempText[Random.Range(0,tempText.Length)]},2)); 
		}
		
		CheckBossPosition();
	}
	
	/// <summary>
	/// On the first call it only caches the first player object from SceneStart; from then on, a
	/// boss more than 5 units behind it jumps 15 units forward. For example, with the flag at x=30
	/// and the boss at x=24, the boss moves to x=39.
	/// </summary>
	void CheckBossPosition(){
		if(playerProperty.isDie || isBossAttack){	return;	}
		if(playerFlag == null){
			SceneStart nowSceneStart = (SceneStart)FindObjectOfType(typeof(SceneStart));
			playerFlag = nowSceneStart.havePlayrObject[0];
			
		}
		else{
			if(transform.position.x < (playerFlag.transform.position.x-5)){
				if(moveParticle != null){
					moveParticle.Play();
				}
				transform.position += new Vector3(15,0,0);
			}
		}
	}
	
	public void CheckSkillState(){
		if(isBossAttack){
			// A colliderCheckTime of 0 turns off the timed switch-on. Otherwise the colliders are
			// on only inside the window: with a start of 10, check 0.5 and show 1.2, they are on
			// from 10.5 to 11.2.
			if(showSkill.colliderCheckTime != 0){
				if(Time.time > (startSkillTime + showSkill.colliderCheckTime) && Time.time < (startSkillTime + showSkill.colliderShowTime) && !showSkill.isShowCollider){
					showSkill.isShowCollider = true;
					showSkill.SetColliderState(true);
				}
			}
			if(showSkill.isShowCollider && Time.time > (startSkillTime + showSkill.colliderShowTime)){
				showSkill.isShowCollider = false;
				showSkill.SetColliderState(false);
			}
			// The shake fires once per skill use, because ToNormal resets isShowShake.
			if(showSkill.showShakeTime != -1){
				if(Time.time > (startSkillTime + showSkill.showShakeTime) && !showSkill.isShowShake){
					mainCamera.Shake();
					showSkill.isShowShake = true;
				}
			}
		}
		if(isBossAttack){
			// The particle effect plays once at startSkillTime+emitTime and stops showEmitTime
			// later. The second sound in playerSound plays only once per Attack, because Attack
			// sets canPlaySound again.
			if(Time.time > (startSkillTime + showSkill.emitTime) && !showSkill.isShowEmit && showSkill.showEmit != null && showSkill.showEmitTime != 0){
				showSkill.showEmit.Play();
				if(showSkill.canPlaySound){
					showSkill.canPlaySound = false;
					ZSound.zSound.PlaySound(showSkill.playerSound[1],false,SourceType.Effect);
				}
                print("ZsoundPlayer");
				showSkill.isShowEmit = true;
			}
			if(Time.time > (startSkillTime + showSkill.emitTime + showSkill.showEmitTime) && showSkill.isShowEmit  && showSkill.showEmit != null){
				showSkill.showEmit.Stop();
				showSkill.isShowEmit = false;
			}
			
			// Lightning uses the same isShowEmit flag to start the strike once, for showEmitTime
			// seconds.
			if(showSkill.bossSkillType == BossSkillTypes.Lightning){
				if(Time.time > (startSkillTime + showSkill.emitTime ) && Time.time < (startSkillTime + showSkill.emitTime + showSkill.showEmitTime) && !showSkill.isShowEmit ){
					lightning.StartShowLightning(showSkill.showEmitTime);
					showSkill.isShowEmit = true;
				}
				if(Time.time >(startSkillTime + showSkill.emitTime+showSkill.showEmitTime) && showSkill.isShowEmit ){
					showSkill.isShowEmit = false;
				}
			}
		}
	}
	
	public void BossAI(){
		if(playerProperty.isDie){	return;	}
		enermyObject = GetNearEnemy(attackAroundEnermy);
		
		if(enermyObject){
			toNearEnemyDistance = Vector3.Distance(enermyObject.transform.position,transform.position);
		}
		else{
			// A distance of 0 for "no enemy" falls under the check below, so the boss also stands
			// still when it has no target.
			toNearEnemyDistance = 0;	
		}

		if(!ani.isPlaying){
			ZGameClass.Play(ani,true,"Normal");
		}
		
		// Within 3 units, the boss stops and skips all move and attack logic for this frame.
		if(toNearEnemyDistance < 3){
			SetVelocity(VelocityType.Stop,new Vector3(0,0,0),"BossAI");
			return;	
		}
		
		if(!isBossAttack){
			// In range during cooldown, the boss walks along its local right unless it is
			// mid-Advance, and stops if the target is more than 25 away. When the cooldown ends,
			// it attacks and starts a new attackIntervalTime cooldown.
			if(toNearEnemyDistance < attackDistance){
				if(Time.time < nextAttackTime){
					if(!isAdvance){
						Vector3 toVelocity = transform.TransformDirection(Vector3.right) * moveSpeed;
						SetVelocity(VelocityType.Local,toVelocity,"BossAI");
						if(toNearEnemyDistance > 25){
							SetVelocity(VelocityType.Stop,new Vector3(0,0,0),"BossAI_Stop");	
						}
					}
				}
				else{

					if(Attack()){
						nextAttackTime = Time.time + attackIntervalTime;	
					}
				}
			}
			else{
				// Out of range with the cooldown over, the boss walks along its local left.
				if(Time.time > nextAttackTime){
					Vector3 toVelocity = transform.TransformDirection(-Vector3.right) * moveSpeed;
					SetVelocity(VelocityType.Local,toVelocity,"BossAI_Left");
				}
			}
			
		}
	}
	
	public void BossMove(){
		
	}
	
	public override bool Attack(){
		int randomSkill = Random.Range(0,haveSkill.Length);
		print((int)bossSkill[haveSkill[randomSkill]].bossSkillType);
		
		string[] tempText;
		// The first haveSkill slot uses the skill0 lines and every other slot uses skill1.
		if(randomSkill == 0){
			tempText = bossShowText.skill0[(int)ZGameClass.gameLanguage];
		} else {
			tempText = bossShowText.skill1[(int)ZGameClass.gameLanguage];
		}
		
		int randomIndext = Random.Range(0,tempText.Length);
		StartCoroutine(ShowTextTime(new string[]{tempText[randomIndext]},2));
		
		// The delegate runs before showSkill is set. The coroutines it starts first yield one
		// frame, so when they read showSkill it already holds the new skill.
		bossSkillDelegate[(int)bossSkill[haveSkill[randomSkill]].bossSkillType]();
		showSkill = bossSkill[haveSkill[randomSkill]];
		isBossAttack = true;
		ZSound.zSound.PlaySound(bossSkill[haveSkill[randomSkill]].playerSound[0],false,SourceType.Effect);
		
		
		// startSkillTime is the zero point for every offset checked in CheckSkillState.
		startSkillTime = Time.time;
		showSkill.canPlaySound = true;
		return true;
	}
	
	public override void SetColliderAttack (bool State){
		// Only the collider at randomAttackCount is toggled, not the whole array.
		attackColldier[randomAttackCount].SetShow(State);
	}
	
	public override void Move (){
		base.Move ();
	}
	
	public override bool Z7_OnTriggerEnter (Collider other, string FormName){
		base.Z7_OnTriggerEnter (other, FormName);
		return false;
	}
	
	public override void AttackEnemy (PlayersProperty State){
		base.AttackEnemy (State);
		PositionMove nowMove = State.GetComponent<PositionMove>();
		// Every enemy this boss hits is knocked back with RetreatFly(2).
		nowMove.RetreatFly(2f);
	}
	
	void BossSkillAdvance(){
		StartCoroutine("BossSkillAdvanceTime");
	}
	
	/// <summary>
	/// Three dashes right at speed 12 and then four dashes left at speed 20, each about 1.5 s. The
	/// hit collider is off while moving and switched on at the stop, together with the effect,
	/// sound and shake. The camera focuses on the boss for the whole sequence, and the cooldown is
	/// pushed 10 s further when it ends.
	/// </summary>
	IEnumerator BossSkillAdvanceTime(){
		yield return null;
		print("BossSkellAdvanceTime");
		isBossAttack = true;
		bossStartShow.mianCamera.ShowBoss(true);
		yield return null;
		for(int i=0;i<3;i++){
			forwardPosition = ForwardPosition.ForwardRight;
			SetVelocity(VelocityType.Local,new Vector3(12f,0,0),"BossSkillAdvanceTime");
			ZGameClass.Play(ani,false,"Back");
			bossSkill[0].SetColliderState(false);
			yield return new WaitForSeconds(1f);
			bossSkill[0].showEmit.Play();
			ZSound.zSound.PlaySound(bossSkill[0].playerSound[1],false,SourceType.Effect);
			print(""+bossSkill[0].playerSound[1]);
			bossSkill[0].SetColliderState(true);
			yield return new WaitForSeconds(0.0f);
			SetVelocity(VelocityType.Local,new Vector3(0,0,0),"BossSkillAdvanceTime");
			mainCamera.Shake();
			yield return new WaitForSeconds(0.5f);
		}
		for(int i=0;i<4;i++){
			forwardPosition = ForwardPosition.ForwardLeft;
			SetVelocity(VelocityType.Local,new Vector3(-20f,0,0),"BossSkillAdvanceTime");
			ZGameClass.Play(ani,false,"Back");
			bossSkill[0].SetColliderState(false);
			yield return new WaitForSeconds(1f);
			bossSkill[0].SetColliderState(true);
			ZSound.zSound.PlaySound(bossSkill[0].playerSound[1],false,SourceType.Effect);
			bossSkill[0].showEmit.Play();
			yield return new WaitForSeconds(0.0f);
			SetVelocity(VelocityType.Local,new Vector3(0,0,0),"BossSkillAdvanceTime");
			mainCamera.Shake();
			yield return new WaitForSeconds(0.5f);
		}
		bossSkill[0].SetColliderState(false);
		nextAttackTime = nextAttackTime+10;
		isBossAttack = false;
		////////关闭boss镜头
		bossStartShow.mianCamera.ShowBoss(false);
		ToNormal();
	}
	
	void BossSkillLightning(){
		StartCoroutine("BossSkillLightningTime");
	}
	
	IEnumerator BossSkillLightningTime(){
		ZSound.zSound.PlaySound(bossSkill[1].playerSound[1],false,SourceType.Effect);
		print("BossSkillLightningTime");
		yield return null;
		isBossAttack = true;
		// The cooldown is lengthened by the clip length, so the attack interval effectively counts
		// from the end of the animation.
		float attackTime = ani.GetClip(showSkill.attackName).length;
		nextAttackTime = nextAttackTime + attackTime;
		ZGameClass.Play(ani,true,showSkill.attackName);
		yield return new WaitForSeconds(attackTime);
		ToNormal();
	}
	
	void BossSkillDefault(){
		StartCoroutine("BossSkillDefaultTime");
	}
	
	
	IEnumerator BossSkillDefaultTime(){
		yield return null;
		float attackTime = ani.GetClip(showSkill.attackName).length;
		nextAttackTime = nextAttackTime + attackTime ;
		ZGameClass.Play(ani,true,showSkill.attackName);
		print(attackTime);
		yield return new WaitForSeconds(attackTime);
		ToNormal();
	}
	
	public void StartShow(){
		if(lightning){
			lightning.StartShowLightning(3f);
		}
	}
	
	public void EndShow(){
	}
	
	/// <summary>
	/// Clearing the once-only flags lets the next use of the same skill play its shake and
	/// particles again.
	/// </summary>
	public void ToNormal(){
		isBossAttack = false;
		showSkill.isShowShake = false;
		showSkill.isShowEmit = false;
	}
	
	////////////////////事件
	public void HarmEvent(float State){
		
		// The boss reacts only to nonzero damage, outside a skill, during the cooldown, and when
		// it is alive and not already advancing. isAdvance stops BossAI from walking until
		// AdvanceTime clears it after the clip ends.
		if(State != 0){
			if(!isBossAttack && Time.time < nextAttackTime && isAdvance == false && playerProperty.isDie == false){
				print("Advance");
				ZGameClass.Play(ani,true,"Advance");
				isAdvance = true;
				StartCoroutine("AdvanceTime");
			}
			
		}
		
	}
	
	IEnumerator AdvanceTime() {
		yield return null;
		float attackTime = ani.GetClip("Advance").length;
		yield return new WaitForSeconds(attackTime);
		isAdvance = false;
		SetVelocity(VelocityType.Stop,new Vector3(0,0,0),"AdvanceTime");
	}
	
	/// <summary>
	/// A call made while another sequence runs is dropped, not queued. Each line waits StateTime
	/// before it is shown.
	/// </summary>
	public IEnumerator ShowTextTime(string[] StateText,float StateTime,bool isCameraShow) {
		yield return null;
		if(isShowSay == false){
			if(isCameraShow){
				bossStartShow.mianCamera.ShowBoss(true);
			}
			isShowSay = true;
			
			for(int i=0;i<StateText.Length;i++){
				yield return new WaitForSeconds(StateTime);
				showSay.ShowTexts(gameObject,StateText[i],StateTime);
			}
			isShowSay = false; 
			if(isCameraShow){
				bossStartShow.mianCamera.ShowBoss(false);
			}
		}
	}
	
	public IEnumerator ShowTextTime(string[] StateText,float StateTime) {
		yield return null;
		// Delays one more frame and then runs the sequence without the camera close-up.
		StartCoroutine(ShowTextTime(StateText,StateTime,false));
	}
	
	public void Die(){
		
		// Stopping all coroutines cuts off any running skill or speech. Resetting isShowSay and
		// the camera lets the death lines show at once.
		StopAllCoroutines();
		isShowSay = false;
		bossStartShow.mianCamera.ShowBoss(false);
		string[] tempText = bossShowText.die[(int)ZGameClass.gameLanguage];
		StartCoroutine(ShowTextTime(tempText,2,true));
	}
	
}
