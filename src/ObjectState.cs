/*
 * Serializable snapshot of position, rotation and scale, with the rotation kept as a Vector4 from
 * ZGameClass.QuaternionToVector4.
 */
using UnityEngine;

[System.Serializable]
public class ObjectState
{
	public Vector3 position;
	public Vector4 rotaiton;
	public Vector3 scale;

	public ObjectState()
	{
	}

	public ObjectState( Vector3 Position, Quaternion Rotation, Vector3 Scale )
	{
		position = Position;
		rotaiton = ZGameClass.QuaternionToVector4( Rotation );
		scale = Scale;
	}
}
