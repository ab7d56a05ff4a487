/*
 * Base movement component that applies gravity to a CharacterController every frame, in edit mode
 * as well as play mode.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ObjectMove : MonoBehaviour {
public bool isCheckState=false;
public CharacterController controller;//控制器
public float speed;
protected Vector3 moveVelocity;
public Animation ani;
public virtual void StartState (){
	controller=GetComponent<CharacterController>();
}
public virtual void Start (){
}
public virtual void Update (){
	// Ticking isCheckState runs StartState once to fetch the controller.
	if(isCheckState){
		isCheckState=false;
		StartState();
	}
	UsGravity();
}
public virtual void UsGravity (){
	
	if(controller==null||ZGameClass.GameState==-1){
		return;
	}
	
	// Falls at 10 units per second squared while airborne, so after 0.5 s the vertical speed is
	// -5; nothing happens without a controller or while GameState is -1.
	if(!controller.isGrounded){
		moveVelocity.y-=1*10*Time.deltaTime;
	}
	controller.Move(moveVelocity*Time.deltaTime);
}
public Vector3 GetVelocity (){
	return moveVelocity;
}
public void SetVelocity (Vector3 StateVelocity){
	moveVelocity=StateVelocity;
}
public Animation GetAni (){
	return ani;
}
}
