/*
 * Relays a hitbox's trigger contacts. Enters and exits with the listed tags are passed to a
 * PositionMove under this hitbox's Name, and enters are also raised as OnTriggerEvent. SetShow
 * switches the box collider and isShow together.
 */
using UnityEngine;

public class ColliderEnter : MonoBehaviour {
	
	public bool startNullSize;
	public bool addRigibody;
	
	public delegate void OnTriggerEnterDelegate (string Name,Collider Other);
	
    public event OnTriggerEnterDelegate OnTriggerEvent;
	
	public PositionMove SctiptToMethod;
	
	public string MethodName;
	
	public string Name;
	
	public BoxCollider boxCollider;
	
	public Vector3 startSize;
	
	private Vector3 toSize;
	
	private Vector3 nullSize = new Vector3(0,0,0);
	
	public bool isShow;
	
	void Awake()
	{
		if(boxCollider == null)
		{
			boxCollider = GetComponent<BoxCollider>();
		}
		
		if(boxCollider!=null)
		{
			startSize = boxCollider.size;
			
			if(startNullSize)
			{
				SetShow(false);
			}
		}
		
		if(addRigibody)
		{
			// A kinematic rigidbody lets this trigger detect contacts without physics moving the
			// object.
			Rigidbody RigTemp = gameObject.AddComponent("Rigidbody") as Rigidbody;
			
			RigTemp.isKinematic = true;
		}
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.tag=="Player"||other.tag=="Boss"||other.tag=="Npc"||other.tag=="Floor"||other.tag=="Building"||other.tag=="Hide")
		{
			// Reporting to PositionMove needs isShow, but OnTriggerEvent below fires either way,
			// and exits are forwarded regardless.
			if(SctiptToMethod != null&&isShow)
			{
				bool IsCheckOk = SctiptToMethod.Z7_OnTriggerEnter(other,Name);
				Vector3 ToVector;
				Vector3 DistanceFor = other.transform.position-transform.position;
				
				// The effect point sits 0.2 units from the other object's position, back toward
				// this hitbox. It is shown only when Z7_OnTriggerEnter returns true.
				ToVector = other.transform.position - DistanceFor.normalized*0.2f;
				
				if(IsCheckOk)
				{
					SctiptToMethod.ShowAttackEmit(other,"Attack",ToVector);
				}
			}
			
			if(OnTriggerEvent!=null)
			{
				OnTriggerEvent(Name,other);
			}
		}
		
	}
	
	void OnTriggerExit(Collider other)
	{
		if(other.tag=="Player"||other.tag=="Boss"||other.tag=="Npc"||other.tag=="Floor"||other.tag=="Building"||other.tag=="Hide")
		{
			if(SctiptToMethod != null)
			{
				SctiptToMethod.Z7_OnTriggerExit(other,Name);
			}
		}
	}
	
	public void SetShow(bool State)
	{
		if(State)
		{
			boxCollider.enabled = true;
			toSize = startSize;
		}
		else
		{
			boxCollider.enabled = false;
			toSize = nullSize;
		}
		isShow = State;
	}
}
