/*
 * Tracks opposing-team units that are inside the flag's AttackAround trigger, in haveBoss, and
 * provides GetNearEnemy to pick one ahead of the flag. NormalMove and Error do nothing, and
 * TargetMove starts movement only from ErrorState.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PositionMoveFlag : PositionMove {
	
	public int haveBossCount;
	public ArrayList haveBoss = new ArrayList();
	
	public override void Awake (){
		base.Awake ();
	}
	
	public override void Update (){
		base.Update ();
		// Copies the list size each frame into a plain int field.
		haveBossCount = haveBoss.Count;
	}
	
	public override void TargetMove (){
		// Moving to StandingBy first makes every later call return early, so ToMove runs at most
		// once per stay in ErrorState.
		if(playerState != PlayerState.ErrorState){	return;	}
		playerState = PlayerState.StandingBy;
		ToMove();
	}
	
	public override bool Z7_OnTriggerEnter (Collider other, string FormName){
		switch(FormName) {
		case "Collider_AttackAround":
			PlayersProperty nowPlayer = other.GetComponent<PlayersProperty>();
			if(nowPlayer != null && nowPlayer.team != playerProperty.team){
				haveBoss.Add(other.gameObject);
			}
			break;
		case "Around":
			break;
		}
		return false;
	}
	
	public override void Z7_OnTriggerExit (Collider other, string FormName){
		switch(FormName) {
		case "Collider_AttackAround":
			print("Exit_Other.Name"+other.name);
			PlayersProperty nowPlayer = other.GetComponent<PlayersProperty>();
			if(nowPlayer != null && nowPlayer.team != playerProperty.team){
				haveBoss.Remove(other.gameObject);
			}
			break;
		}
	}
	
	public GameObject GetNearEnemy(){
		float nearDistance = -1f;
		int nearIndex = -1;
		for(int i=0;i<haveBoss.Count;i++){
			// Inactive entries and entries with attackLevel -10 are removed, and i is stepped back
			// so the next entry is not skipped.
			if(!((GameObject)haveBoss[i]).active || ((GameObject)haveBoss[i]).GetComponent<PlayersProperty>().attackLevel == -10){
				haveBoss.RemoveAt(i);
				i--;
			}
			else{
				PlayersProperty nowProperty = ((GameObject)haveBoss[i]).GetComponent<PlayersProperty>();
				if(nowProperty != null){
					// Only living units with a larger x than the flag are candidates.
					if(((GameObject)haveBoss[i]).transform.position.x > transform.position.x && nowProperty.isDie == false){
						float nowDistance = Mathf.Abs(transform.position.x-((GameObject)haveBoss[i]).transform.position.x);
						// The first candidate or a closer one is chosen, but a higher attackLevel
						// then overrides distance. With A at distance 5 and level 1 listed before
						// B at distance 8 and level 2, B wins; listed the other way round, A wins.
						if(nearDistance == -1 || (nowDistance < nearDistance && nowProperty.transform.position.x > transform.position.x)){
							nearDistance = nowDistance;
							nearIndex = i;
						}
						if(nearIndex != -1){
							if(nowProperty.attackLevel > ((GameObject)haveBoss[nearIndex]).GetComponent<PlayersProperty>().attackLevel){
								if(nowProperty.transform.position.x > transform.position.x ){
										nearDistance = nowDistance;
										nearIndex = i;
								}
							}
						}
					}
				}
			}
		}
		if(nearIndex != -1){
				return (GameObject)haveBoss[nearIndex];
			}
		
		return null;
	}
	
	public override void NormalMove (){
	}
	
	public override void Error (){
	}
	
	public override void ToCritAttack (){
		base.ToCritAttack ();
		ZGameClass.Play(ani,true,"Normal");
	}
}
