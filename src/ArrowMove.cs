/*
 * Drives a thrown projectile. SetShow(true) makes it visible and moving, Update bends its velocity
 * downward each frame, and hits count once it is armed 0.1 s later. Touching a listed tag reports
 * to the owning PositionMove. Hitting a PlayersProperty of another team, or the floor, plays the
 * hit sound, stops the flight and raises triggerEvent. It then grows the box collider briefly
 * before hiding and disarming the projectile.
 */
using UnityEngine;
using System.Collections;

public class ArrowMove : MonoBehaviour {
	
	public int team;
	public bool isShow;
	public MeshRenderer mesh;
	
	public Vector3 velocity;
	public bool canMove;
	
	public PositionMove positionMove;
	public bool isHarm;
	
	public delegate void OnTriggerEnterDelegate (Collider Other,GameObject FormObject);
	
    public event OnTriggerEnterDelegate triggerEvent;
	
	//行走速度
	public float speed = 1;
	//受到的重力
	private float gravity = 10;
	public ParticleSystem showE;
	public ParticleSystem showParticle;
	
	public MeshRenderer showMesh;

	//结束显示持续时间
	public float endShowTime = 0.5f;
	
	//攻击发生效果点
	public float attackShowDistance = 0.3f;
	
	//结束显示持续时间
	public float showTime = 0.1f;
	
	//发射后撞击爆炸出现时间
	public float canColliderTime;
	//发射后到处出现的范围
	public float aroundRange;
	//是否已经发现到了敌人
	public bool isFind;
	//飞镖受伤特效
	public Mesh ferverMesh;
	//撞击音效名字
	public string hitSoundName;
	void Awake () {
		if(!mesh)
		{
			mesh = GetComponent<MeshRenderer>( );
		}
	}
	
	void  Update () {
		if(canMove)
		Move( );
	}

	/// <summary>
	/// Each frame velocity.y drops by deltaTime*gravity*speed, which is 0.2 at speed 1 and
	/// deltaTime 0.02. The step uses the old facing times the full velocity magnitude, and only
	/// afterwards the facing turns to the new velocity.
	/// </summary>
	void Move()
	{
		velocity.y -= Time.deltaTime * gravity * speed;
		transform.Translate (((transform.TransformDirection(Vector3.forward) * Time.deltaTime )* (velocity.magnitude))*speed ,Space.World);
		transform.forward = velocity;
	}
	
	//控制移动方向
	public void SetVelocity(Vector3 State)
	{
		velocity = State;
	}
	
	//控制显示的飞镖
	public void SetShow(bool State)
	{
		isShow = State;
		mesh.enabled = State;
		
		canMove = State;
		if(isShow)
		{
			// Hits count only once WaitTimeHarm sets isHarm. Stopping WaitHitTime keeps a pending
			// earlier hit from halting the new flight.
			StartCoroutine("WaitTimeHarm");
			StopCoroutine("WaitHitTime");
		}
	}
	
	IEnumerator WaitTimeHarm()
	{
		yield return new WaitForSeconds(0.1f);
		
		isHarm = true;
	}
	
	//控制是否可以游动
	public void SetCanMove(bool State)
	{
		canMove = State;
	}
	//控制是否显示光环
	public void SetShowE(bool State)
	{
		if(showE!=null)
		{
			if(State)
			{
				showE.Play();
			}
			else
			{
				showE.Stop();
			}
		}
		if(showMesh)
		{
			showMesh.enabled = State;
		}
	}
	
	public void SetPositionMove(PositionMove State)
	{
		positionMove = State;
	}
	
	public void SetTeam(int State)
	{
		team = State;
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(!isHarm)
		{
			return;
		}
		if(other.tag=="Player"||other.tag=="Boss"||other.tag=="Npc"||other.tag=="Building"||other.tag=="Floor"||other.tag=="Hide")
		{
			if(positionMove)
			{
				positionMove.Z7_OnTriggerEnter(other,"Attack");
				
				Vector3 ToVector;
				
				// The hit effect is placed attackShowDistance ahead of the projectile along its
				// facing.
				ToVector = transform.position + transform.forward.normalized * attackShowDistance;
				
				 positionMove.ShowAttackEmit(other,"Attack",ToVector);
			}
			PlayersProperty Property  = other.GetComponent<PlayersProperty>();
			// Same-team targets and objects without PlayersProperty still get the report above but
			// do not stop the projectile.
			if(Property!=null)
			if(Property.team!=team)
			{
				StartCoroutine("WaitTimeFind");
				StartCoroutine("WaitHitTime");
				if(triggerEvent!=null)
				{
					triggerEvent(other,gameObject);
				}
			}
			
			//撞击地面会挂掉
			if(other.tag=="Floor")
			{
				StartCoroutine("WaitHitTime");
				StartCoroutine("WaitTimeFind");
				if(triggerEvent!=null)
				{
					triggerEvent(other,gameObject);
				}
				
			}
		}
	}
	
	IEnumerator WaitTimeFind()
	{
		// NowRange grows 10 per second and the collider is scaled by NowRange+1. With aroundRange
		// 2 this takes about 0.2 s and ends near three times the start size. The projectile then
		// hides, the size is restored and isFind and isHarm are cleared for reuse. An aroundRange
		// of zero or less hides it at once.
		if(!isFind)
		{
			isFind = true;
			canColliderTime = Time.time + 0.5f;
			
			Vector3 StartSize = GetComponent<BoxCollider>().size;
			
			float NowRange = 0;
			
			while(NowRange<aroundRange)
			{
				
				NowRange += Time.deltaTime*10;
				Vector3 NowToSize = StartSize * (NowRange+1);
				GetComponent<BoxCollider>().size = NowToSize;
				yield return null;
			}
			SetShow(false);
			GetComponent<BoxCollider>().size = StartSize;
			isFind = false;
			isHarm = false;
		}
	}
	
	IEnumerator WaitHitTime()
	{
			if (ZGameClass.GameState == GameState.Playing)
				ZSound.zSound.PlaySound(""+hitSoundName,false,SourceType.SoundEffert);
			canMove = false;
			// The visible hit effect follows showTime seconds after motion stops.
			yield return new WaitForSeconds(showTime);
			SetShowE(false);
			if(showParticle)
			{
				showParticle.Play();
			}
	}
}
