/*
 * Controls an NPC. Shortly after Start it applies its equipment state, then during play it attacks
 * on a timer whenever enemies are around. With backAttack set, being hurt makes it chase the first
 * player for 4.5 s. In LateUpdate it cancels velocity for static or building NPCs.
 */
using UnityEngine;
using System.Collections;

public class EnemyControl : ZMonoBehaviour{

	//角色属性控制
	public PlayersProperty playerProperty;
	//角身体控制脚本
	public PositionMove positionMove;
	
	//攻击间隔
	public float attackInterval;
	//下一次可以攻击时间
	public float nextAttackTime;
	
	//NPC的状态
	public int npcState;
	//生成状态下的武器状态
	public GameObject[] showState;
	
	//每个状态生成时附加的血量
	public float AddHP;
	//每个状态生成时附加的力量
	public float AddForce;
	
	public EquipmentValue[] eauipentValue;
	
	//是否能反攻
	public bool backAttack;
	//反攻在一定时间后消失
	public float canBackAttackTime;
	public float formDistance;
	
	//正在移动
	public bool isMove;
	
	//自有控制
	public bool selfControl;
	
	public bool isStatic;
	
	public bool isBuilldingNpc;
	
	public float moveSpeed = 0.5f;
	
	public override void Default()
	{
		playerProperty = GetComponent(typeof(PlayersProperty)) as PlayersProperty;
		positionMove = GetComponent(typeof(PositionMove)) as PositionMove;
	}
	
	void Start()
	{
		playerProperty.HarmEvent += Hurt;
		
		StartCoroutine("WaitTimeStart");
	}

	IEnumerator WaitTimeStart()
	{
		yield return new WaitForSeconds(0.01f);
		ChangeState(npcState);
	}
	
	void Update()
	{
		if(ZGameClass.GameState != GameState.Playing)
		{
			return;
		}
		CheckAttack();
		
		if(backAttack)
		{
			BackAttackMove();
			if(Time.time>canBackAttackTime)
			{
				if(isMove)
				{
					isMove = false;
				}
			}
			
		}
		
	}
	
	void LateUpdate()
	{
		if(isStatic)
		{
			positionMove.SetVelocity(VelocityType.CureVelocity,new Vector3(0,0,0),"BackAttackMove");
		}
		
		if(isBuilldingNpc)
		{
			positionMove.SetVelocity(VelocityType.WalkVelocity,new Vector3(0,0,0),"BackAttackMove");
		}
	}
	
	public virtual void CheckAttack()
	{
		// Update returns when not playing, so from there the right side of || is always false. An
		// attack then needs both the interval elapsed and attackAroundEnermyCount above zero.
		if(Time.time>nextAttackTime&&positionMove.attackAroundEnermyCount>0||ZGameClass.GameState!=GameState.Playing)
		{
			nextAttackTime = Time.time + attackInterval;
			
			positionMove.CheckEnemyObject();
			positionMove.SetPositionMove(AnimationType.Attack);
		}
	}
	public void RestartShow()
	{
		ChangeState(npcState);
		playerProperty.RestartShow();
	}
	
	/// <summary>
	/// Only showState[State] stays active, and its equipment values are added to hp and power. Each
	/// call adds again, so repeated calls stack, and eauipentValue needs an entry at that index.
	/// </summary>
	public void ChangeState(int State)
	{
		for(int i =0;i<showState.Length;i++)
		{
			if(showState[i] != null)
			{
				if(i == State)
				{
					showState[i].SetActiveRecursively(true);
					
					playerProperty.hp += eauipentValue[i].hp;
					playerProperty.power += eauipentValue[i].force;
				}
				else
				{
					showState[i].SetActiveRecursively(false);
				}
			}
		}
	}
	//反击时的移动
	void BackAttackMove()
	{
		// Chases only the first entry in sceneStart.havePlayrObject, and gives up once it is more
		// than 28 units away.
		GameObject PlayerObject = positionMove.sceneStart.havePlayrObject[0];
		if(PlayerObject!=null)
		{
			float Distance = Vector3.Distance(transform.position,PlayerObject.transform.position);
			if(isMove && Distance > 28)
			{
				isMove = false;
			}
			if(isMove)
			{
				positionMove.SetVelocity(VelocityType.WalkVelocity,new Vector3(moveSpeed,0,0),"BackAttackMove");
				positionMove.controller.Move(positionMove.moveVelocity);
				
			}
		}
		
	}
	
	//受伤事件
	void Hurt(float State)
	{
		if(backAttack)
		{
			isMove = true;
			// Each hit restarts the 4.5 s window, and Update clears isMove once it passes.
			canBackAttackTime = Time.time + 4.5f;
		}
	}
}
