/*
 * Spins the object each frame, at speed degrees per second, around each axis whose flag is set.
 * StartShow runs a timed spin that then stops and restores the rotation recorded in Start.
 */
using UnityEngine;
using System.Collections;

public class ZRotation : MonoBehaviour
{
	public bool x;
	public bool y;
	public bool z;
	public float speed;

	protected Quaternion startRotation;

	void Start()
	{
		startRotation = transform.rotation;
	}

	// Update is called once per frame
	void Update()
	{
		if ( x )
			transform.Rotate( Vector3.left, Time.deltaTime * speed );
		if ( y )
			transform.Rotate( Vector3.up, Time.deltaTime * speed );
		if ( z )
			transform.Rotate( Vector3.forward, Time.deltaTime * speed );

	}

	public void StartState()
	{
		transform.rotation = startRotation;
	}

	public void StartShow( float ShowTime, float Speed )
	{
		StopAllCoroutines();
		StartCoroutine( WaitTimeShow( ShowTime, Speed ) );
	}

	/// <summary>
	/// StartShow stops all coroutines first, so only the most recent call's timer sets speed back
	/// to 0 and resets the rotation.
	/// </summary>
	IEnumerator WaitTimeShow( float ShowTime, float Speed )
	{
		speed = Speed;

		yield return new WaitForSeconds( ShowTime );
		
		speed = 0f;

		StartState();
		
	}
}
