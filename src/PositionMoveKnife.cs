/*
 * A ranged unit type that fires a volley of pooled arrows on a critical attack. Awake creates
 * arrowCount hidden arrows tied to this mover and its team. ToCritAttack starts CritAttackTime,
 * which launches the unit upward, plays the animation and hides the held arrow mesh. It then fires
 * each pooled arrow in turn, 0.2 seconds apart. TurnNormal shows the held arrow again.
 */
using UnityEngine;
using System.Collections;

public class PositionMoveKnife : PositionMove {

    public GameObject arrowPrefab;
    public int arrowCount;
    public ArrowMove[] haveArrow = new ArrowMove[3];
    public GameObject arrowStartPoint;
    public SkinnedMeshRenderer arrowMesh;
    protected bool isChange = false;
    public float nearAttackDistance = 2f;

    public override void Awake () {
        base.Awake();
        // Replaces the three-slot array from the initializer with one sized to arrowCount, so the
        // volley size is set only by arrowCount.
        haveArrow = new ArrowMove[arrowCount]; 
        for(int index = 0; index < arrowCount; index++){
            GameObject nowArrow = Instantiate(arrowPrefab) as GameObject;
            haveArrow[index] = nowArrow.GetComponent<ArrowMove>();
            haveArrow[index].SetShow(false);
            haveArrow[index].SetPositionMove(this);
            // Arrows need the team to tell friend from foe, so playerProperty must already be set
            // up by base.Awake.
            haveArrow[index].SetTeam(playerProperty.team);
        }
    }
    
    // Update is called once per frame
    void Update () {
        base.Update();
    }
    public override void KeepFormation(){
       
    }
    public override void TurnNormal(){
        if(arrowMesh != null){
            arrowMesh.enabled = true;
        }
    }
    public override void ToCritAttack(){
        if(playerProperty.isDie){
            return;
        }
        base.ToCritAttack();
        StartCoroutine("CritAttackTime");
    }
    public override void ToAttack(){
         // Units tagged Npc always use the arrow volley instead of the base attack.
         if(tag == "Npc"){
            ToCritAttack();
        }else{
            base.ToAttack();
        }
    }
    IEnumerator CritAttackTime(){

        // Gives an upward 10 on the curve channel. KnifeCountDown units that are Player-type NPCs
        // also drift forward at 3 on the normal channel; all others stop horizontally.
        SetVelocity(VelocityType.Curve,new Vector3(0,10,0),"KeepFormation");
        if(playerProperty.playerType == PlayerType.KnifeCountDown && npcType == NpcType.Player){
            SetVelocity(VelocityType.Normal,new Vector3(3,0,0),"KeepFormation");
        }else{
            SetVelocity(VelocityType.Normal,new Vector3(0,0,0),"KeepFormation");
        }
        ZGameClass.Play(ani,true,"CritAttack");
        
        float nowWaitTime = 0f;
        // KnifeCountDown units fire almost at once (0 to 0.2 seconds); the others wait 0.5 to 0.7
        // seconds.
        if(playerProperty.playerType == PlayerType.KnifeCountDown){
            nowWaitTime = Random.Range(0f ,0.2f);
        }else{
            nowWaitTime = 0.5f + Random.Range(0f ,0.2f);
        }
        yield return new WaitForSeconds(nowWaitTime);
        SetColliderAttack(false);
        if(arrowMesh != null){
            arrowMesh.enabled = false;
        }
        
        
        for(int index = 0; index < haveArrow.Length; index++){
                        ZSound.zSound.PlaySound("WeaponLoop",false,SourceType.Sound);

            Vector3 toVelocity = new Vector3(0,7.5f,0);
            float nowToEnemyDistance = 0f;
            if(enermyObject != null){
                nowToEnemyDistance = Mathf.Abs(enermyObject.transform.position.x - transform.position.x);
            }else{
                nowToEnemyDistance = 20f;
            }
            float nowRandomX = Random.Range(1.8f,2.2f);
            // Horizontal speed makes the arrow cover the x gap in 1.8 to 2.2 seconds. Example: an
            // enemy 10 units away with a divisor of 2 gives 5 units per second. With no target,
            // the gap is taken as 20.
            float nowToEnemyVelocityX = nowToEnemyDistance / nowRandomX;

            // Taking the x of the transformed direction gives the sign that matches the unit's
            // facing.
            if(forwardPosition == ForwardPosition.Right){
                toVelocity.x = transform.TransformDirection(Vector3.right).x * nowToEnemyVelocityX * 1f;
            }else{
                toVelocity.x = transform.TransformDirection(-Vector3.right).x * nowToEnemyVelocityX * 1f;
            }
            
            haveArrow[index].transform.position = arrowStartPoint.transform.position ;
            haveArrow[index].SetVelocity(toVelocity);
            haveArrow[index].SetCanMove(true);
            haveArrow[index].SetShow(true);

            if(playerControl != null){
                if(playerControl.isFerver == true){
                    // In ferver mode the arrow also shows its extra effect.
                    haveArrow[index].SetShowE(true);
                }
            } 
            yield return new WaitForSeconds(0.2f);
        }
    }


}
