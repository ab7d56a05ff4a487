using UnityEngine;

public class TryNumber : MonoBehaviour
{
	public int Number;
	
	
	[ContextMenu("Print")]
	void Print()
	{
		int Length = 0;
		int haveN = Number;
		
		while (haveN>0)
		{
			print("HaveN_P:" + haveN);
			haveN/=10;
			print("HaveN_E:" + haveN);
			Length++;
		}
		print("Length:" + Length);
	}
	
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
