/*
 * Moves an elite enemy that speeds up when hit and starts moving when a player enters its
 * AttackAround trigger; its speed then decays toward minSpeed. A player touching its main trigger
 * becomes attackObject, and one second later Update starts WaitTimeAttack, which plays the Attack
 * clip. A player touching the trigger while isAttack is set is knocked back instead of being
 * targeted.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PositionMoveElite : ObjectMove {
	
	public PlayersProperty playersProterty;
	
	public float moveSpeed = 4;
	
	public bool isDebug;
	public bool isMove;
	public float maxSpeed;
	public float minSpeed;
	public float attackTime;
	
	public GameObject attackObject;
	public bool isCheckMove;
	
	public ColliderEnter colliderEnter;
	public BoxCollider attackCollider;
	public float moveTime;
	public float endMoveTime;
	public bool isAttack;
	public float endAttackTime;
	
	public override void StartState(){
		base.StartState();
		
		playersProterty = GetComponent<PlayersProperty>();
	}

	// Use this for initialization
	public override void Start () {
		playersProterty.HarmEvent+=Harm;
		playersProterty.DieEvent+=Die;
		// Zero values from the inspector fall back to a maximum of 1.5 and a minimum of 0.7.
		if(maxSpeed == 0){
			maxSpeed = 1.5f;
		}
		if(minSpeed == 0){
			minSpeed = 0.7f;
		}
		
		if(colliderEnter){
			colliderEnter.OnTriggerEvent += OnTriggerEnter;
		}
	}
	
	public void Harm(float StateHarm){
		if(playersProterty.isDie){	return;	}
		// Each hit adds 0.5, capped at maxSpeed; for example, 1.2 becomes 1.5, not 1.7.
		if(StateHarm > 0){
			isMove = true;
			if(moveSpeed < maxSpeed){
				moveSpeed = moveSpeed + 0.5f;
				if(moveSpeed > maxSpeed){
					moveSpeed = maxSpeed;
				}
			}
			SetVelocity(new Vector3(moveSpeed,0,0));
			ZGameClass.Play(ani,true,"Harm");
		}
	}
	
	public void Die(){
		ZGameClass.Play(ani,true,"Die");
	}
	
	// Update is called once per frame
	public override void Update () {
		if(playersProterty.isDie){return;}
		if(isMove){
			UsGravity();
			// The timed stop after endMoveTime applies only when isDebug is set.
			if(Time.time > endMoveTime && isDebug){
				isMove = false;
				SetVelocity(new Vector3(0,0,0));
			}
			if(!ani.isPlaying){
				ZGameClass.Play(ani,true,"Move");
			}
		}
		
		// The target is dropped when it has no PlayersProperty or is dead, so no attack is started
		// against it.
		if(attackObject != null){
			PlayersProperty playerPro = attackObject.GetComponent<PlayersProperty>();
			if(playerPro == null){
				attackObject = null;
			}
			else if(playerPro.isDie){
				attackObject = null;
			}
		}
		
		if(Time.time > attackTime && !isAttack && attackObject != null){
			StartCoroutine("WaitTimeAttack");
		}
		
		UpdateSpeed();
		if(Time.time > endAttackTime && isAttack){
			isAttack = false;
		}
	}
	
	IEnumerator WaitTimeAttack(){
		yield return null;
		isAttack = true;
		attackObject = null;
		// isAttack is already true here; switching the collider off and on again lets players
		// still inside it trigger once more and be handled as hits.
		attackCollider.enabled = false;
		yield return new WaitForSeconds(0.01f);
		attackCollider.enabled = true;
		float attackTime = ani.GetClip("Attack").length;
		// Update clears isAttack once endAttackTime passes.
		endAttackTime = Time.time+attackTime;
		ZGameClass.Play(ani,true,"Attack");
		isMove = false;
		yield return new WaitForSeconds(attackTime);
		isMove = true;
	}
	
	void UpdateSpeed(){
		if(moveSpeed > minSpeed){
			// Speed falls by 0.1 per second above minSpeed; going from 1.5 to 0.7 takes about 8
			// seconds.
			moveSpeed = moveSpeed - (Time.deltaTime * 0.1f);
			SetVelocity(new Vector3(moveSpeed,0,0));
		}
	}
	
	public void OnTriggerEnter(Collider Other){
		PlayersProperty nowPlayer = Other.GetComponent<PlayersProperty>();
		if(nowPlayer != null){
			if(isAttack){
					PositionMove positionMove = Other.GetComponent<PositionMove>();
					if(positionMove != null){
						positionMove.RetreatFly(2);
					}
			}
			else{
				// Outside an attack, touching only marks the player as target, with the attack due
				// one second later.
				attackTime = Time.time+1f;
				attackObject = Other.gameObject;	
			}
		}
		
		
	}
	
	public void OnTriggerExit(Collider Other){
		if(Other.gameObject==attackObject){
			attackObject = null;
		}
	}
	
	public void OnTriggerEnter(string Name,Collider Other){
		switch(Name) {
		// A player entering the AttackAround trigger starts movement for moveTime seconds at the
		// current speed.
		case "Collider_AttackAround":
			PlayersProperty nowPlayer = Other.GetComponent<PlayersProperty>();
			if(nowPlayer != null){
				endMoveTime = Time.time + moveTime;
				SetVelocity(new Vector3(moveSpeed,0,0));
				isMove = true;
				
				ZGameClass.Play(ani,true,"Move");				
			}
			break;
		}
	}
}
