/*
 * Shows a player's level and count on two labels and can spin this object for a set time, then
 * restore its starting rotation.
 */
using UnityEngine;
using System.Collections;

public class UpdateLevel : MonoBehaviour {

	public UILabel showLevel;
	public UILabel showCount;
	protected int playerLevel;

	public void Rotation(int ShowTime,int Speed){
		StartCoroutine(WaitTimeShow(ShowTime,Speed));
	}

	IEnumerator WaitTimeShow(float ShowTime,float Speed){
		Quaternion startRotation=transform.rotation;
		float endTime=Time.time+ShowTime;
		while(Time.time<endTime){
			// Speed is in degrees per second about the local up axis.
			transform.Rotate(Vector3.up,Time.deltaTime*Speed);
			yield return null;
		}
		transform.rotation=startRotation;
	}

	public void SetPlayerLevel(int Indext,int Level){
		playerLevel=Level;
		showLevel.text="LV."+(Level+1);
	}

	public void SetHavePlayerCount(int Count){
		showCount.text=""+Count;
	}

	public int CanUpdateLevel(){
		// Level 1 gives 3.
		return 4-playerLevel;
	}
}
