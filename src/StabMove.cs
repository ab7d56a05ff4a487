/*
 * Moves a spike between its placed position and 4.5 units below it. Every moveInterval seconds it
 * rises; once within 0.5 units of the top, it sinks again.
 */
using UnityEngine;

public class StabMove : MonoBehaviour {
	public Vector3 startPosition;
	private Vector3 toPosition;
	
	public float moveInterval;
	
	public float moveTime;
	public float moveSpeed;
	public bool isUp = false;
	public float nextMoveTime;
	// Use this for initialization
	void Start () {
		startPosition = transform.position;
		// Starts hidden below, so the first rise comes after the first timer tick.
		toPosition = startPosition + new Vector3(0,-4.5f,0);
		transform.position = toPosition;
	}
	
	// Update is called once per frame
	void Update () {
		if(Time.time > nextMoveTime){
			isUp = true;
			nextMoveTime = Time.time + moveInterval;
		}
		Vector3 nowToPosition ;
		float nowDistance = Vector3.Distance(transform.position,startPosition);
		if(nowDistance < 0.5f){
			isUp = false;
		}
		if(isUp){
			nowToPosition = startPosition;
		}else{
			nowToPosition = toPosition;
		}
		// Lerp eases toward the target. Because the upper target is never reached exactly, the 0.5
		// threshold is what turns it back down.
		transform.position = Vector3.Lerp(transform.position,nowToPosition,Time.deltaTime * moveSpeed);
	}
}
