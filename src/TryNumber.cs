using UnityEngine;

public class TryNumber : MonoBehaviour
{
	public int Number;
	
	
	[ContextMenu("Print")]
	void Print()
	{
		int Length = 0;
		int haveN = Number;
		
		do
		{
			print("HaveN_P:" + haveN);
			haveN/=10;
			print("HaveN_E:" + haveN);
			Length++;
		}
		while (haveN!=0);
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
