using UnityEngine;

[ExecuteInEditMode]
public class ZDKK : MonoBehaviour
{
	protected static string resaveName;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	
	public static void SetResaveName(string ResaveName)
	{
		resaveName = ResaveName;
	}
	
}
