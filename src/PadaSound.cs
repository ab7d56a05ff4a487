using UnityEngine;

public class PadaSound : MonoBehaviour {
	
	public AudioSource[] soundSource;
	public AudioClip[] soundPa;
	public AudioClip[] soundPon;
	public int indext;
	public ZSound zSound;

	// Use this for initialization
	void Start () {
		
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void PlayerSound(AudioClip State){
		if(zSound.GetFxState() ==0  ){
			return;	
		}
		indext++;
		if(indext==soundSource.Length){
			indext=0;
		
		}

		soundSource[indext].clip=State;
		soundSource[indext].Play();
	}


}
