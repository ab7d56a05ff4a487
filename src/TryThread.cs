using UnityEngine;

using System.Threading;

public class TryThread : MonoBehaviour
{
	
	public int t2 = 5;
	// Use this for initialization
	void Start ()
	{
		Thread T = new Thread(new ThreadStart(ThreadT));
		T.Start();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	void ThreadT()
	{
		Texture2D T = new Texture2D(128, 128);
		byte[] Body = T.EncodeToPNG();
	}
	
	void T2()
	{
		for (int i = 0; i < 50;i++ )
		{
			print("T2:" + i + "    " + t2);
		}
	}
}
