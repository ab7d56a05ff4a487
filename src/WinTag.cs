/*
 * Reports a win to the GUICamera the first time a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class WinTag : MonoBehaviour {

	protected bool isWin;

	void OnTriggerEnter(Collider Other){
		if(Other.tag=="Player"&&!isWin){
			isWin=true;
			GameObject.FindGameObjectWithTag("GUICamera").GetComponent<GUICamera>().WinTagGameEnd((int)GameStateType.Win);
		}
	}
}
