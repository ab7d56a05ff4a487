/*
 * Applies force as harm to a PlayersProperty entering the trigger whose team differs from this
 * one. Same-team and non-player colliders are ignored.
 */
using UnityEngine;

public class DieCollider : MonoBehaviour {

	public int team;
	public float force;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter (Collider Other)
	{
		PlayersProperty showPlayersProperty = Other.GetComponent<PlayersProperty>();
		if (showPlayersProperty != null && showPlayersProperty.team != team)
		{
			showPlayersProperty.Harm(force);
		}
	}
}
