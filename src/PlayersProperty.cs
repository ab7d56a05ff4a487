/*
 * Tracks a Unity character's health, death and reward drops. Damage enters through Harm, which
 * subtracts defense, raises HarmEvent and passes any positive remainder to ChangeHp. ChangeHp
 * applies the change, drives sound, movement, GUI and gold drops, then calls CheckHp, which runs
 * the death sequence once when hp falls below zero. Update hides the shield when its window ends
 * and fades the death material. For the Player type it also forces death once no counted teammate
 * in SceneStart has hp left.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PlayersProperty : MonoBehaviour {
	
	public enum GoldType
	{
		None,   
		EverHurt,
	}	

	public int attackLevel = 0;
	public PlayerType playerType;
	
	public int		StateIndext;
	
	public int playerIndext;
	
	public int	queueIndext;
	
	public PositionMove positionMove;
	public int team = 0;
	public float baseHp;
	public float hp;
	public float maxHp;
	public float agile;
	public float power;
	public float powerToAttackForce;
	public float defense;
	protected float attackForce;
	public bool isDie = false;

	public delegate void DieDelegate();
	public event DieDelegate DieEvent;
	public delegate void HarmDelegate(float State);
	public event HarmDelegate HarmEvent;
	
	public Collider[] collider;
	
	public Collider[] damageCollider;
	
	[HideInInspector]
	public GUICamera 	guiCamera;

	// 无敌状态
	public float showHarmaTime;
	public float endShowHarmTime;

	// 装备状态
	public Equipment equipment;
	
	public ParticleSystem dieEmit;
	public MeshRenderer	shieldShow;

	public bool isDieMove = false;
	
	// 金币
	public GoldType goldType = GoldType.None;   
	public int harmGold = 0;        
	// 每打击X次掉落
	public int harmGoldMax = 3;     
	// 金币数量
	public int rewardGoldCount;
	// 奖励金币预制件
	public GameObject haveGold;
	// 奖励钻石预制件
	public GameObject diamondPre;
	// 常规奖励金币List
	public List<GameObject> haveGolds = new List<GameObject>();
	// 钻石预警奖励List
	public List<GameObject> haveDiamond = new List<GameObject>();
	protected int eliteHaveDiamond = 0;
	// boss死亡奖励金币（伊尔西亚岛Level6）
	public float bossDieWaitTime = 0f;  
	// boss死亡开始时间
	public float bossDieTime = 0f;      

	// 灭亡消失控制材料
	public SkinnedMeshRenderer	meshRender;
	
	public SceneStart sceneStart;
	public bool	isShowGUIBar = false;
	public bool isStartShow = false;
	
	public int		harmIndext = 0;
	public Animation	ani;
	
	public string	dieSound;
	public string 	harmSound;
	public bool		isPlayHarmSound = false;
	
	
	
	virtual public void Start () {
		hp = maxHp;
		
		if(positionMove == null)
		{
			positionMove = GetComponent<PositionMove>();	
		}
		
		if(guiCamera == null)
		{
			guiCamera = GameObject.FindGameObjectWithTag("GUICamera").GetComponent<GUICamera>();
		}
		
		// instantiate Die Emit and start
		if(dieEmit)
		{
			// The prefab reference is replaced by a live instance parented to the character so it
			// follows it; CheckHp unparents it before playing.
			dieEmit = (ParticleSystem)Instantiate(dieEmit,transform.position,dieEmit.transform.rotation);
			dieEmit.transform.parent = transform;
		}		
		
		if(sceneStart == null)
		{
			sceneStart = FindObjectOfType(typeof(SceneStart)) as SceneStart;
		}
		
		if(isStartShow)
		{
			switch(playerType)
			{
			case PlayerType.Boss:
				guiCamera.SetShowBossShowBar(true,1);
				break;
			case PlayerType.Boss2:
				guiCamera.SetShowBossShowBar(true,0);
				break;
			}
		}
	}
	
	virtual public void Update () {
		#region 无敌状态刷新
		if(playerType == PlayerType.queue)
		{
			if(Time.time > endShowHarmTime)
			{
				shieldShow.enabled = false;
			}
		}
		#endregion
		
		if(isDie)
		{
			// bossDieTime is set only for the Boss type, so the fade starts bossDieWaitTime after
			// that death; e.g. death at 10, wait 2, time 12.5 gives 0.5, so _Value goes from 1
			// down to 0 over one second.
			float tempStateTime = Time.time - bossDieWaitTime - bossDieTime;
			if(tempStateTime > 0 && tempStateTime < 1f)
			{
				meshRender.material.SetFloat("_Value",1f - tempStateTime);
			}
		}
		
		
		if(playerType == PlayerType.Player)
		{
			// 检查队伍是否全部死亡
			CheckAllHp();
		}
	}
	
	private void CheckAllHp()
	{
		float hpAll = 0f;
		// Index 0 is never counted, and on levels 4 and 14 index 1 is skipped as well.
		for(int i = 1;i < sceneStart.havePlayerProperty.Length;i ++)
		{
			if((ZGameClass.level == 4 || ZGameClass.level == 14) && i == 1)
			{
				// 雷恩没有死
				continue;
			}
			hpAll += sceneStart.havePlayerProperty[i].hp > 0 ? sceneStart.havePlayerProperty[i].hp : 0;
		}
		
		if(hpAll == 0 && hp > 0)
		{
			// Subtracting hp+1 always lands on -1, e.g. 30 - 31, because CheckHp reacts only to hp
			// below zero, not to zero.
			ChangeHp(-(hp+1));
		}
	}
	
	public void RestartShow()
	{
		hp = maxHp;
		isDie = false;
		if(positionMove == null)
		{
			positionMove = GetComponent<PositionMove>();
		}
		// With Animation.Play's default stop-same-layer mode, the second call leaves CritAttack as
		// the clip playing.
		positionMove.ani.Play("Normal");
		positionMove.ani.Play("CritAttack");
	}
	
	IEnumerator WaitHarmTime(float StateTime)
	{
		// While this flag is set, ChangeHp starts no new harm sound, so hits during a clip do not
		// stack sounds; the wait is the clip length returned by PlaySound.
		isPlayHarmSound = true;
		yield return new WaitForSeconds(StateTime);
		isPlayHarmSound = false;
	}

	virtual public void ChangeHp(float State)
	{
		hp += State; 
	  
		// 计算伤害声音
		if(State < 0 && ZGameClass.GameState == GameState.Playing && !isPlayHarmSound)
		{
			float tempHarmTime = ZSound.zSound.PlaySound(harmSound,false,SourceType.SoundEffect);
			StartCoroutine("WaitHarmTime",tempHarmTime);
		}
		
		if(positionMove != null)
		{
			positionMove.Harm(State); 
		}
		
		if(tag == "Player")
		{
			// Shows a floating damage number two units above the character.
			guiCamera.showGUIText.SetShowHurt(transform.position+new Vector3(0f,2f,0f),State);
		}
		CheckHp();
		
		if(State < 0)
		{
			if(playerType == PlayerType.queue)
			{
				if(positionMove.playerControl.isFerver)
				{
					// hp has already been changed; this only shows the shield until
					// endShowHarmTime, when Update hides it.
					endShowHarmTime = Time.time+showHarmaTime;
					shieldShow.enabled = true;
				}
			}
		}
		if(positionMove)
		{
			// Runs after any change, healing included, while hp is under half of maxHp.
			if(hp < (maxHp /2))
			{
				if(positionMove.sceneStart)
				{
					positionMove.sceneStart.showSay.SetSayText(ShowText.PlayerHurt((int)ZGameClass.gameLanguage));
				}
			}
		}
		
		if(isShowGUIBar)
		{
			guiCamera.SetShowBossValue(hp/maxHp);
		}
		
		
		// 增加伤害次数，掉落金币        
		if(goldType == GoldType.EverHurt && State < 0 )
		{
			harmGold += 1;
			string canAddGold = "0";
			// Outside levels 6, 11 and 17 the check string stays "0", so drops depend only on the
			// hit count.
			if (ZGameClass.level == 6 || ZGameClass.level == 11 || ZGameClass.level == 17)
			{
				canAddGold = MainCamera.canAddGold + string.Empty;   
			}
			// Example with harmGoldMax 3: hits one and two drop nothing, the third drops and
			// resets the count.
			if (harmGold == harmGoldMax && canAddGold == "0")
			{
				harmGold = 0;
				// 增加常规奖励
				GameObject tempAddHave = GetGold(haveGolds, haveGold);

				// 钻石判断条件
				eliteHaveDiamond = PlayerPrefs.GetInt("eliteHaveDiamond");
				// A diamond replaces the gold when the stored flag is still 0 or the roll is under
				// 0.0025 times the swap rate, e.g. 0.5% at a rate of 2; the unused gold is
				// deactivated so the pool can reuse it, and the flag is stored as 1.
				float diamondRandom = Random.Range(0.0f, 1.0f);
				print("diamondRandom:"+diamondRandom);
				// 奖励钻石判断
				if (eliteHaveDiamond == 0 || diamondRandom < 0.0025f * ZGameClass.GetSwapRate())
				{
					// 修改为常规钻石，奖励1钻石
					tempAddHave.SetActive(false);
					eliteHaveDiamond = 1;
					PlayerPrefs.SetInt("eliteHaveDiamond",eliteHaveDiamond);
					tempAddHave = GetGold(haveDiamond, diamondPre);
				}
				tempAddHave.SetActiveRecursively(true);
				Gold tempAddHaveScript = tempAddHave.GetComponent<Gold>();
				// 增加位置随机范围
				Vector3 tempVector = transform.position;
				// Scatters the drop up to one unit left or right of the character.
				float tempVectorX = Random.Range(-1.0f, 1.0f);
				tempVector.x += tempVectorX;
				tempAddHave.transform.position = tempVector;
				if (tempAddHaveScript)
				{
					tempAddHaveScript.ArticleShow();
				}
				
			}
		}
	}
	
	virtual public void CheckHp()
	{
		// Strictly below zero, so hp of exactly 0 does not kill.
		if(hp < 0)
		{
			if(!isDie)
			{
				if(DieEvent != null)
				{
					DieEvent();
				}
				
				if(dieEmit)
				{
					dieEmit.transform.parent = null;
					dieEmit.Play();
				}
				
				// Characters without per-hit drops release a single gold on death that flies
				// toward havePlayrObject[0].
				if(haveGold && goldType == GoldType.None)
				{
					Gold GoldScript = GetGold(haveGolds,haveGold).GetComponent<Gold>();
					GoldScript.transform.position = transform.position;
					GoldScript.UpToShow(sceneStart.havePlayrObject[0]);
				}
				
				switch(team)
				{
				case -1:
					if(positionMove != null)
					{
						ZGameClass.Play(positionMove.ani,true,"Die");
					}
					if(playerType == PlayerType.BoombBoss || playerType == PlayerType.boss3){
						DieDisappear();
					}
					if(isDieMove)
					{
						// Moves the body far below the scene instead of leaving it in place.
						transform.position = new Vector3(0,-10000f,0);
					}
					break;
				case 0:
					break;
				case 1:
					ZGameClass.Play(positionMove.ani,true,"Die");
					guiCamera.PlayerDieShow(playerIndext);
					break;
				}
				
				if(playerType == PlayerType.Player)
				{
					print("GameLost");
					if(positionMove != null)
					{
						positionMove.playerControl.guiCamera.GameEnd(4);
					}
				}
				
				if(playerType == PlayerType.Boss)
				{
					// Recorded so Update can start the material fade after bossDieWaitTime.
					bossDieTime = Time.time;
					guiCamera.SetShowBossShowBar(false,1);

				}
				
				// Set only after the sequence has run; it is what keeps later negative hp from
				// repeating it.
				isDie = true;
				SetCollider(false);
				
				ZSound.zSound.PlaySound(dieSound,false,SourceType.SoundEffect);
			}
		}
	}
	

	/// <summary>
	/// Example: 10 damage with 4 defense applies and returns 6; 3 damage gives -1, which HarmEvent
	/// still receives, while no hp changes and 0 is returned.
	/// </summary>
	public virtual float Harm(float StateHarm)
	{
		// 结算防御值
		StateHarm -= defense;
		
		if(HarmEvent != null)
		{
			HarmEvent(StateHarm);
		}

		if(StateHarm > 0)
		{
			ChangeHp(-StateHarm);
		}
		if(StateHarm > 0)
		{
			return StateHarm;
		}
		else
		{
			return 0;
		}
	}
	
	
	// ability
	public float GetAttackForce()
	{
		// Recomputes and stores attackForce on each call instead of returning a cached value.
		return attackForce = power * powerToAttackForce;   
	}
	
	public float GetPower()
	{
		return power;           
	}

	public float GetHp()
	{
		return hp;
	}
	
	public void SetCollider(bool State)
	{
		for(int i = 0;i < collider.Length;i++)
		{
			collider[i].enabled = State;
		}
	}
	
	
	public void SetShowBossUI()
	{
		if(playerType == PlayerType.Boss || playerType == PlayerType.Boss2)
		{
			switch(playerType)
			{
			case PlayerType.Boss:
				guiCamera.SetShowBossShowBar(true,1);
				break;
			case PlayerType.Boss2:
				guiCamera.SetShowBossShowBar(true,0);
				break;
			}
		}
	}
	
	public void FireHurt(float State)
	{
		ChangeHp(State);
		// State goes to ChangeHp unchanged, so callers pass a negative value for damage.
		positionMove.sceneStart.showSay.SetSayText(ShowText.GetPlayerFire((int)ZGameClass.gameLanguage));
	}

	
	/// <summary>
	/// Pools drops: returns the first inactive object in the list, otherwise instantiates the
	/// prefab and adds it to the list.
	/// </summary>
	public GameObject GetGold(List<GameObject> HaveObject,GameObject Perfabs)
	{
		for(int i = 0;i < HaveObject.Count; i++)
		{
			if(!HaveObject[i].active)
			{
				return HaveObject[i];
			}
		}
        GameObject tempGold = (GameObject)Instantiate(Perfabs);
		HaveObject.Add(tempGold);
		return tempGold;
	}
	
	public void DieDisappear ()
	{
		StartCoroutine("DieDisappearTime");
	}

	IEnumerator DieDisappearTime ()
	{
		// Falls back to one second without a Die clip; otherwise waits the clip length plus 0.2
		// seconds before hiding the whole object.
		float dieTime = 1;
		AnimationClip nowClip = ani.GetClip("Die");
		if(nowClip)
		{
			dieTime = nowClip.length+0.2f;
		}
		yield return new WaitForSeconds(dieTime);
		gameObject.SetActiveRecursively(false);
	}	


}
