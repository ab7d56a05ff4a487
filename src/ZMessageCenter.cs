/*
 * Dispatches queued byte messages on each physics step. The first four bytes of a message give an
 * index into haveEvent, and that handler receives the whole message.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZMessageCenter : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	List<byte[]> haveReMes=new List<byte[]>();
	public delegate void MessageDelegate(byte[] Mes);

	public List<MessageDelegate> haveEvent = new List<MessageDelegate> ();
	// Update is called once per frame
	void Update () {
	
	}
	void CheckReMes(){
		while (haveReMes.Count>0) {
			byte[] NumBytes = new byte[4];
			System.Array.Copy (haveReMes [0], 0, NumBytes, 0, NumBytes.Length);
			int index=System.BitConverter.ToInt32(NumBytes,0);
			// A message whose index has no handler is removed without being dispatched.
			if(index>=0&&index<haveEvent.Count)
				haveEvent[index](haveReMes[0]);
			haveReMes.RemoveAt(0);
			
			
		}
	}
	void FixedUpdate(){
		CheckReMes ();		
	}
}
