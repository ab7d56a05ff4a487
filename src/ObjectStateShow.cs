/*
 * Stores and restores snapshots of showObject's position, rotation and scale in the showState slot
 * chosen by indext, through context-menu commands, keeping rotation as a Vector4 via ZGameClass
 * helpers. If startX is set, Start overwrites every stored x scale with this component's own x
 * scale.
 */
using UnityEngine;

public class ObjectStateShow : MonoBehaviour {

	public GameObject showObject;
	public ObjectState[] showState;

	public int indext;
	public bool startX;

	[ContextMenu("GetState")]
	public void GetState(){
		showState[indext].position=showObject.transform.position;
		showState[indext].rotaiton=ZGameClass.QuaternionToVector4(showObject.transform.rotation);
		showState[indext].scale=showObject.transform.localScale;
	}

	[ContextMenu("SetState")]
	public void SetState(){
		showObject.transform.position=showState[indext].position;
		showObject.transform.rotation=ZGameClass.Vector4ToQuaternion(showState[indext].rotaiton);
		showObject.transform.localScale=showState[indext].scale;
	}

	// Use this for initialization
	void Start () {
		if(startX){
			foreach(ObjectState obs in showState){
				obs.scale.x=transform.localScale.x;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
