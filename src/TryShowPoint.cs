using UnityEngine;

public class TryShowPoint : MonoBehaviour
{
	public Vector3[] showPoint;
	public float distance;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		CheckShowPoint();
	}
	
	
	void CheckShowPoint()
	{
		
	}
}
