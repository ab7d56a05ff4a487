/*
 * Gives an archer unit a fixed pool of arrows, created once in Awake and reused for every volley.
 * ToAttack may refresh the target and then starts the ArcheAttack coroutine. After a short random
 * delay, the coroutine hides the held-arrow mesh and launches the pooled arrows one by one from
 * arrowStartPoint. Each arrow's horizontal speed is scaled to the current distance to the target.
 * TurnNormal shows the held-arrow mesh again.
 */
using UnityEngine;
using System.Collections;

public class PositionMoveArche : PositionMove {
	
	public GameObject arrowPrefab;
	public int arrowCount;
	public GameObject arrowStartPoint;
	public SkinnedMeshRenderer arrowMesh;
	public ArrowMove[] haveArrow = new ArrowMove[3];
	public float nearAttackDistance = 2;
	
	
	public override void Awake(){
		base.Awake();
		// The inspector size of 3 is discarded here; the pool always holds exactly arrowCount
		// arrows. Each arrow starts hidden and is given this mover and its team before it is first
		// shown.
		haveArrow = new ArrowMove[arrowCount];
		for(int i=0;i<arrowCount;i++){
			GameObject nowArrow = (GameObject)MonoBehaviour.Instantiate(arrowPrefab);
			haveArrow[i] = nowArrow.GetComponent<ArrowMove>();
			haveArrow[i].SetShow(false);
			haveArrow[i].SetPositionMove(this);
			haveArrow[i].SetTeam(playerProperty.team);
		}
	}
	
	public override void Update (){
		base.Update ();
	}
	
	public override void TurnNormal(){
		if(arrowMesh){
			arrowMesh.enabled = true;
		}
	}
	
	
	public override void ToAttack(){
		if(playerProperty.isDie)
		{	return;	}
		base.ToAttack ();
		// Only objects tagged "Player" pick a fresh target from sceneStart; other units fire at
		// whatever enermyObject already holds.
		if(sceneStart != null && tag == "Player"){
			enermyObject = sceneStart.GetNearEnermy();
		}
		if(enermyObject != null)
        {
            float nowToEnemyDistance = Mathf.Abs(enermyObject.transform.position.x - transform.position.x);
            if (nowToEnemyDistance > attackDistance)
            {
                StartCoroutine("ArcheAttack");
            }
            else
            {
                StartCoroutine("ArcheAttack");
            }
        }
        else
            StartCoroutine("ArcheAttack");
    
	}
	
	public override void FeverAttack(){
		
	}
	
	public override void ToCritAttack(){
		ToAttack();		
	}
	
	IEnumerator ArcheAttack(){
		// The total delay before the first arrow falls between 0.2 and 0.3 seconds.
		float nowWaitTime = Random.Range(0f,0.1f);
		yield return new WaitForSeconds(0.2f+nowWaitTime);
		if(arrowMesh){
			arrowMesh.enabled = false;
		}
        // The vertical speed is rolled once per volley, so every arrow in the volley gets the same
        // upward speed.
        float nowVelocityY = Random.Range(8f,12);
		for(int i=0;i<haveArrow.Length;i++){
            ZSound.zSound.PlaySound("WeaponLoop",false,SourceType.Effect);
			Vector3 toVelocity = new Vector3(0,nowVelocityY,0);
			float nowToEnemyDistance;
			if(enermyObject != null){
				nowToEnemyDistance = Mathf.Abs(enermyObject.transform.position.x-transform.position.x);
			}
			else{
				// With no target, a fallback distance of 20 is used, so the volley still flies
				// forward.
				nowToEnemyDistance = 20;	
			}
			
			float nowRandomX = Random.Range(1.6f,2);
			// The divisor works like a flight time; for a target 10 units away the horizontal
			// speed is 10/2 = 5 up to 10/1.6 = 6.25.
			float nowToEnemyVelocityX = (nowToEnemyDistance/nowRandomX);
			// The facing picks the sign of the x velocity, taken from the transform's right or
			// left axis.
			if(forwardPosition == ForwardPosition.ForwardRight ){
				toVelocity.x = transform.TransformDirection(Vector3.right).x  * nowToEnemyVelocityX*1;
			}
			else{
				toVelocity.x = transform.TransformDirection(-Vector3.right).x * nowToEnemyVelocityX*1;
			}
			
			// Each arrow is moved to the start point before its velocity is set and it is shown,
			// so a reused arrow does not appear at its old spot.
			haveArrow[i].transform.position = arrowStartPoint.transform.position;
			haveArrow[i].SetVelocity(toVelocity);
			haveArrow[i].SetCanMove(true);
			haveArrow[i].SetShow(true);
			if(playerControl != null && playerControl.isFerver)
            {
				haveArrow[i].SetShowE(true);
			}
			
			// Arrows leave 0.2 s apart, and the distance is re-read for each one, so later arrows
			// track a target that moves.
			yield return new WaitForSeconds(0.2f);
		}
	}
	
}
