/*
 * Plays a one-time highlight. Show picks a random texture, then Update blends the colour from
 * showColor[0] toward showColor[1] at addSpeed. Once the blend ends, it tells the teaching camera
 * to advance, fades both renderers' alpha and deactivates the object. Ticking a getColor flag
 * copies the material's current colour into that slot and clears the flag, which also works in the
 * editor.
 */
using UnityEngine;

[ExecuteInEditMode]
public class OathShow : MonoBehaviour {

	public MeshRenderer meshRender;

	public Color[] showColor=new Color[2];
	public bool[] getColor=new bool[2];
	public bool isShow;

	public float showIndext;
	public float addSpeed;

	public bool isChangeA;
	public float changeA;
	public MeshRenderer meshR;
	public Texture2D[] showTex;
	public PlayTeaching playTeach;

	public bool canHit;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		for(int i=0;i<getColor.Length;i++){
			if(getColor[i]){
				getColor[i]=!getColor[i];
				showColor[i]=meshRender.material.GetColor("_Color");
			}
		}

		if(isShow){
			showIndext-=Time.deltaTime*addSpeed;
			if(showIndext<0){
				isShow=false;
				showIndext=0;
			
				isChangeA=true;

				playTeach.guiCamera.NextLevel();
				
			}
			Color showC=ShowColor(showColor,showIndext);
			meshRender.material.SetColor("_Color",showC);
		}


		if(isChangeA){
		
			changeA-=Time.deltaTime*addSpeed;	
			if(changeA<0){
			
				isChangeA=false;
				changeA=0;

				gameObject.SetActiveRecursively(false);
			}

			Color c=meshRender.material.GetColor("_Color");
			c.a=changeA;
			meshRender.material.SetColor("_Color",c);
			meshR.material.SetColor("_Color",c);
		
		}
	}

	/// <summary>
	/// With StateIndext at 0.25, the result is 0.75 of StateColor[1] plus 0.25 of StateColor[0].
	/// </summary>
	public Color ShowColor(Color[] StateColor,float StateIndext){
		Color  showColor=StateColor[1]* (1-StateIndext)+StateColor[0]*StateIndext;
		return showColor;
	}

	public void Show(){
		if(canHit){
			return;	
		}
	
		canHit=true;

		showIndext=1;
		changeA=1;
		isShow=true;
		int indext=Random.Range(0,showTex.Length );
		meshR.material.mainTexture=showTex[indext];
	}


}
