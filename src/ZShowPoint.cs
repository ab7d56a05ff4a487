/*
 * Draws a wire sphere of radius range around the object in the Scene view.
 */
using UnityEngine;

public class ZShowPoint : MonoBehaviour
{
	public float range = 1f;
	private void OnDrawGizmos()
	{
		Gizmos.DrawWireSphere( transform.position, range );
	}
}
