/*
 * Flashes a mesh by fading its material alpha from 1 to 0 at two units per second, which takes
 * half a second. SetShow restarts the flash when allowed, optionally with a random colour, and
 * automatic mode restarts it each time it fades out.
 */
using UnityEngine;

public class MusicShowBg : MonoBehaviour {

	public MeshRenderer meshRender;
	/// <summary>
	/// Set in Start, so GetMusicShowBg returns null until an instance has started and afterwards
	/// returns the latest one.
	/// </summary>
	protected static MusicShowBg musicShowBg;
	public float showA;

	public bool isAutomatic;
	public bool isReandomColor;
	protected bool isShow=true;

	public static MusicShowBg GetMusicShowBg(){
		return musicShowBg; 
	}


	// Use this for initialization
	void Start () {

		musicShowBg=this; 

	}
	
	// Update is called once per frame
	void Update () {
		if(showA>=0){
			showA-=Time.deltaTime*2;
			Color showColor=meshRender.material.GetColor("_Color");
			meshRender.material.SetColor("_Color",new Color(showColor.r , showColor.g,showColor.b ,showA) );
		}
		if(isAutomatic){
		
			if(showA<=0){
		
				showA=1;
			
				if(isReandomColor){
				
					Color setColor=new Color(Random.Range(0,1f),Random.Range(0,1f),Random.Range(0,1f),meshRender.material.GetColor("_Color").a);
					meshRender.material.SetColor("_Color",setColor) ;
				}
			}
		}

	}

	public void SetShow(){
		if(isShow){
			showA=1;
			if(isReandomColor){
				
				Color setColor=new Color(Random.Range(0,1f),Random.Range(0,1f),Random.Range(0,1f),meshRender.material.GetColor("_Color").a);
				meshRender.material.SetColor("_Color",setColor) ;
			}
		}
	}

	public void SetShow(bool State){
	
		isShow=State;
	}
	
	public void SetIsAutomatic(bool State){
		isAutomatic=State;
	}




}
