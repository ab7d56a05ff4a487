/*
 * Moves this object each frame by the target's per-frame displacement, on only the axes enabled by
 * changeX, changeY and changeZ. It keeps its offset on those axes rather than copying the target's
 * position, and Start records the position that the first delta is measured from.
 */
using UnityEngine;

public class ZFollowMove : MonoBehaviour
{
	public GameObject targetObject;
	
	protected Vector3 startPosition;
	
	protected Vector3 targetStartPosition;
	
	protected Vector3 targetPreviousPosition;
	
	
	
	public bool changeX;
	public bool changeY;
	public bool changeZ;
	
	
	public bool isFollow = true;
	// Use this for initialization
	void Start ()
	{
		startPosition = transform.position;
		
		if (targetObject!=null)
		{
			targetStartPosition = targetObject.transform.position;
			targetPreviousPosition = targetObject.transform.position;
		}

	}
	
	// Update is called once per frame
	void Update ()
	{
		FollowMove();
	}
	
	
	void FollowMove()
	{
		if (!isFollow)
		{
			// The previous position is not updated while following is off, so on resuming, all the
			// movement made during the pause is applied in one frame.
			return;
		}
		
		if (targetObject == null)
		{
			return;
		}
		
		
		Vector3 TargetPosition = targetObject.transform.position;
		
		// For example, if the target moves from (1,0,0) to (3,2,0) with only changeX set, this
		// object moves +2 on x.
		Vector3 DistancePosition = TargetPosition - targetPreviousPosition;
		
		targetPreviousPosition = TargetPosition;
		
		
		
		Vector3 TransformPosition = transform.position;
		
		if(changeX)
		{
			TransformPosition.x +=  DistancePosition.x;
		}
		if (changeY)
		{
			TransformPosition.y += DistancePosition.y;
		}
		if (changeZ)
		{
			TransformPosition.z += DistancePosition.z;
		}
		
		
		if (TransformPosition != transform.position)
		{
			transform.position = TransformPosition;
		}
		
	
	}
}
