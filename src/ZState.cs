/*
 * Keeps snapshots of the transform's position, rotation and scale, added from the editor context
 * menu. It can move the object back to the first snapshot.
 */
using UnityEngine;

public class ZState : MonoBehaviour
{

	public ObjectState[] haveState;		//狀態

	public int startInt = -1;			//從第幾個狀態開始


	//創建狀態
	[ContextMenu( "AddState" )]
	public void AddState()
	{
		// Copies the array into one that is one longer, adds the current transform as the last
		// entry, then copies everything back into haveState.
		ObjectState[] addedState = new ObjectState[haveState.Length + 1];

		for( int i = 0; i < haveState.Length; i++ )
		{
			addedState[i] = haveState[i];
		}

		print( addedState.Length );
		addedState[haveState.Length] = new ObjectState( transform.position, transform.rotation, transform.localScale );

		haveState = new ObjectState[addedState.Length];

		for( int i = 0; i < haveState.Length; i++ )
		{
			haveState[i] = addedState[i];
		}
	}

	[ContextMenu( "StartState" )]
	public void StartState()
	{

		if( haveState.Length > 0 )
		{
			SetObjectState( haveState[0] );
		}
	}

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}

	/// <summary>
	/// An index past the end returns null; a negative index throws.
	/// </summary>
	public ObjectState GetObjectState( int State )
	{
		if( State < haveState.Length )
			return haveState[State];
		else
			return null;

	}

	public ObjectState[] GetObjectState()
	{
		return haveState;
	}

	public ObjectState GetNowState()
	{
		return new ObjectState( transform.position, transform.rotation, transform.localScale );
	}

	/// <summary>
	/// Applies only position and scale; the stored rotation is not applied.
	/// </summary>
	public void SetObjectState( ObjectState State )
	{
		transform.position = State.position;
		transform.localScale = State.scale;

	}
}
