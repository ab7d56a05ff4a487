/*
 * Serializable list of positions, each wrapped in a nested Value.
 */
using UnityEngine;

[System.Serializable]
public class ShowValue
{
	public Value[] showValue;

	[System.Serializable]
	public class Value
	{
		public Vector3 Position;
	}
}
