/*
 * A plain class with an empty OnGUI; it does not derive from MonoBehaviour.
 */
using UnityEngine;

public class ZMergeTexture
{
	private void OnGUI()
	{
	}
}
