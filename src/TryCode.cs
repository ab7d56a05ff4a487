/*
 * On Start, subscribes Po to the ade event and raises it once with four ones, which makes Po print
 * 4.
 */
using UnityEngine;

public class TryCode : MonoBehaviour {

	public delegate void Ad(int O,int T, int S,int F);
	public event Ad ade;
	public TextMesh tryShow;
	public static string nows=string.Empty;
	void Start () {
		// Subscribing first matters, since raising an event that has no handlers would throw.
		ade += Po;
		ade (1, 1, 1, 1);
	}
	
	public void Po(int O,int T,int S,int F){
		print ("4");
	}
	// Update is called once per frame
	void Update () {
	}
	public void PT(int O,int T,int S){
		print ("3");	
	}

	struct S
	{
		int[,] nei;
		public S(int s)
		{
			nei = new int[10,2];
		}
	}
	public short s = 12; 
	
}
