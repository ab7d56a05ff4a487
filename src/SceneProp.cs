/*
 * Drives a scene hazard. While isRepeat is set, the hazard pulses its trigger collider on a timer
 * and damages or launches Player-tagged objects that enter it. It also bobs slightly below its
 * start height. Because of ExecuteInEditMode, Update also runs in the editor.
 */
using UnityEngine;

[ExecuteInEditMode()]
public class SceneProp : MonoBehaviour {

    public BoxCollider collider;
	public Animation ani;
	public ParticleSystem showParticle;
	public float showTime ;
	private float endShowTime;
	public Vector3 startSize;
	public bool isRepeat ;
	public bool isAttack ;
	public bool isFire ;
	public float force;
	public float attackFrequency;
	public float nextAttackTime;
	public float endAtttackTime;
	
	public bool isFly;
	public float power;
	
	protected Vector3 startPosition;
	protected int moveIndext;

	// Use this for initialization
	void Start () {
		if(!collider){
			collider = GetComponent<BoxCollider>();
		}
		startSize = collider.size;
		startPosition = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
       
		if(!collider){
			collider = GetComponent<BoxCollider>();
		}
        if(isRepeat){
		if(Time.time > nextAttackTime){
            Attack();
			// With attackFrequency 2, an attack fires every 0.5 seconds. A frequency of 0 would
			// make the interval infinite.
			nextAttackTime = Time.time + 1/attackFrequency;
		}
		// Attack opens the collider for 0.1 seconds, then it is shrunk to zero and disabled.
		// Checking against startSize makes this happen once per pulse.
		if(Time.time > endAtttackTime && collider.size == startSize){
            collider.size = new Vector3(0,0,0);
            collider.enabled = false;
		}
		if(Time.time > endShowTime && showParticle){
			showParticle.Stop();
		}
        }
		float nowDistance = Vector3.Distance(transform.position,startPosition);
		// State 0 sinks until the prop is more than 0.01 from its start, then state 1 rises until
		// it is back at the start height, giving a small constant bob.
		switch(moveIndext){
		case 0:
			transform.position += new Vector3(0,-Time.deltaTime,0);
			if(nowDistance > 0.01f){
				moveIndext = 1;
			}
			break;
		case 1:
			transform.position += new Vector3(0,Time.deltaTime,0);
			if(transform.position.y >= startPosition.y){
				moveIndext = 0;
			}
			break;
		}
	}

	void Attack(){
		endAtttackTime = Time.time + 0.1f;
		endShowTime = Time.time + showTime;
        collider.size = startSize;
		collider.enabled = true;
        if(ani){
            ani.Play("Attack");
        }
        if(showParticle){
            showParticle.Play();
        }
		
	}
    void OnTriggerEnter(Collider State){
        if(State.tag == "Player"){
			print (  State.name );
			PlayersProperty nowProperty = State.GetComponent<PlayersProperty>();
			if(nowProperty){
				if(isFire){
					// isFire sends the damage through FireHurt instead of ChangeHp. Both get force
					// as a negative amount.
					nowProperty.FireHurt(-force);
				}else{
					nowProperty.ChangeHp(-force);
				}
			}
			PositionMove nowPositionMove = State.GetComponent<PositionMove>();
			if(nowPositionMove && isFly){
				nowPositionMove.Fly(power);
			}
		}
    }
}
