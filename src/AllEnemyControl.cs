/*
 * Steers a squad of same-team units against a group of enemies met through its trigger volume.
 * OnTriggerEnter fills two lists: haveList for the squad and haveEnemy for the opponents. Each
 * frame, Update first measures where the living enemies stand and then, on a timer, gives every
 * squad member a target and an attack order. LateUpdate then reorders the squad by queue index and
 * lines it up behind the enemy flag. The lists only grow; dead entries stay in them and are
 * skipped when positions and the formation are worked out.
 */
using UnityEngine;
using System.Collections.Generic;

public class AllEnemyControl : MonoBehaviour {
	
	public int team;
	/// <summary>
	/// Midpoint between leftPosition and rightPosition, recomputed every frame by
	/// CheckEnemyPosition.
	/// </summary>
	public Vector3 centerPosition ;
	public Vector3 leftPosition;
	public Vector3 rightPosition;
	public Vector3 flagPosition;
	public float toDistance;
	
	public List<PlayersProperty> haveList =   new List<PlayersProperty>();
	public List<PlayersProperty> haveEnemy = new List<PlayersProperty>( );
	/// <summary>
	/// Queue indexes in formation order; a unit whose queueIndext is not listed here drops out of
	/// the formation.
	/// </summary>
	public int[] haveQueneIndext;
	/// <summary>
	/// While false, CheckAttack does nothing, so the squad only moves.
	/// </summary>
	public bool voluntarily = false;
	public float intervalTime;
	public float nextAttackTime;
	public GameObject homeObject;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		CheckEnemyPosition();
		CheckAttack();
	}
	void LateUpdate(){
		Move();
	}
	
	void CheckAttack(){
		// Attacks run only when voluntarily is set and the game is in the Playing state.
		if(voluntarily == false || ZGameClass.GameState != GameState.Playing){
			return ;
		}
		if(Time.time > nextAttackTime){
			// The next round is timed from now, so with intervalTime 2 a round fires at most once
			// every 2 seconds.
			nextAttackTime = Time.time + intervalTime;
			for(int index = 0; index < haveList.Count;index++  ){
				// Home and Player units go for homeObject whenever one has been seen; every other
				// type picks a random enemy. When there are no enemies the old target stays, and
				// Attack is still called.
				switch(haveList[index].GetComponent<PositionMove>().npcType){
				case NpcType.Home:
				if(homeObject != null){
					haveList[index].GetComponent<PositionMove>().enermyObject = homeObject;
				}else if(haveEnemy.Count > 0){
					haveList[index].GetComponent<PositionMove>().enermyObject = haveEnemy[Random.Range(0,haveEnemy.Count)].gameObject;
				}
					break;
				case NpcType.Player:
					if(homeObject != null){
						haveList[index].GetComponent<PositionMove>().enermyObject = homeObject;
					}else if(haveEnemy.Count > 0){
						haveList[index].GetComponent<PositionMove>().enermyObject = haveEnemy[Random.Range(0,haveEnemy.Count)].gameObject;
					}
					break;
				default :
					if(haveEnemy.Count > 0){
						haveList[index].GetComponent<PositionMove>().enermyObject = haveEnemy[Random.Range(0,haveEnemy.Count)].gameObject;
					}
					break;
				}
				haveList[index].GetComponent<PositionMove>().Attack();
			}
			
		}
		
	}
	
	/// <summary>
	/// Finds the leftmost and rightmost living enemy by x, and the flag's position. If no enemy is
	/// alive, the old bounds stay as they were.
	/// </summary>
	void CheckEnemyPosition(){
		bool ischange = false ;
		for(int index = 0; index < haveEnemy.Count;index++){
			if(haveEnemy[index].GetComponent<PlayersProperty>().isDie == false){
				// The first living enemy seeds both bounds, so stale values from earlier frames
				// cannot widen the range.
				if(ischange == false){
					ischange = true ;
					leftPosition = haveEnemy[index].transform.position;
					rightPosition = haveEnemy[index].transform.position;
				}
				if(haveEnemy[index].transform.position.x < leftPosition.x){
					leftPosition = haveEnemy[index].transform.position;
				}
				if(haveEnemy[index].transform.position.x > rightPosition.x){
					rightPosition = haveEnemy[index].transform.position;
				}
				if(haveEnemy[index].playerType == PlayerType.Flag){
					flagPosition = haveEnemy[index].transform.position; 
				}
			}
		}
		// Example: left x 2 and right x 8 give a center x of 5.
		centerPosition = (leftPosition + rightPosition) * 0.5f;
	}
	void Move(){
		haveList = MoveQueue(haveList);
		Vector3 toPosition = flagPosition + new Vector3(10f,0,0);
		// Spacing shrinks as the squad grows. With 3 members it is 5, so the targets sit 10, 15
		// and 20 units right of the flag. An empty squad skips the loop, so the division is
		// harmless.
		float distance = 15f / haveList.Count;
		for(int index = 0; index < haveList.Count; index++){
			PositionMove nowPositionMove = haveList[index].GetComponent<PositionMove>();
			// Switches each member to externally controlled movement before it is given a target.
			if(nowPositionMove.isControlTargetMove == false){
				nowPositionMove.isControlTargetMove = true ;
			}
			
			nowPositionMove.SetTargetPosition( toPosition + new Vector3(distance * index,0,0));
		}
	}
	
	
	
	/// <summary>
	/// Builds a new list that takes one pass per entry in haveQueneIndext and keeps only living
	/// units. A queue index listed twice adds its units twice.
	/// </summary>
	List<PlayersProperty> MoveQueue(List<PlayersProperty> StateList){
		List<PlayersProperty> nowList = new List<PlayersProperty>( );
		for(int index = 0; index < haveQueneIndext.Length; index++){
			nowList = CheckPlayerType( StateList ,nowList, haveQueneIndext[index] );
		}
		return nowList;
	}
	
	List<PlayersProperty> CheckPlayerType( List<PlayersProperty> StateList, List<PlayersProperty> AddList,int QueueIndext){
		for(int index = 0; index < StateList.Count; index++){
			if(StateList[index].queueIndext == QueueIndext){
				if(! StateList[index].isDie){
					AddList.Add(StateList[index]);
				}
						
			}
		}
		return AddList;
	} 
	
	void OnTriggerEnter(Collider Other){
		PlayersProperty nowProperty = Other.GetComponent<PlayersProperty>();
		if(nowProperty != null){
			
			// A teammate joins the squad only if it has an EnemyControl that is not selfControl.
			// That component is then disabled so it no longer drives the unit.
			if(nowProperty.team == team ){
				EnemyControl nowEnermyControl = nowProperty.GetComponent<EnemyControl>();
				if(nowEnermyControl && ! nowEnermyControl.selfControl){
					haveList = AddList(ref haveList,nowProperty);
					nowEnermyControl.enabled = false;
				}
			}else{
				haveEnemy = AddList(ref haveEnemy, nowProperty);
				// Objects named Home0, Home1 or Home2 become the preferred target for Home and
				// Player units.
				if(Other.name == "Home0" || Other.name == "Home1" || Other.name == "Home2"){
					homeObject = Other.gameObject;
				}
			}
		}
	}
	
	/// <summary>
	/// Adds the object unless it is already in the list (compared by reference), so entering the
	/// trigger again never creates duplicates. It returns the same list it was given.
	/// </summary>
	List<PlayersProperty> AddList(ref List<PlayersProperty> StateList,PlayersProperty  StateObject){
		for(int index = 0; index < StateList.Count; index++){
			if(StateObject == StateList[index]){
				return StateList;
			}
		}
		
		
		StateList.Add(StateObject);
		return StateList;
	}
	
}
