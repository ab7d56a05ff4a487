/*
 * Animates a logo by lerping its state from a recorded start toward the last recorded state.
 * Motion alternates between stop and move phases whose lengths come from stopTime and moveTime.
 * After 0.1 s it enables landscape-only auto-rotation once.
 */
using UnityEngine;

public class Logo : ZLogo {
public ZState texMove;
public ObjectState[] haveState;
public int haveCount=0;
public float nextChangeTime=0;
public float[] stopTime;
public float[] moveTime;
public int stopIndext;
public int moveIndext;
public bool isStop=false;
public int showIndext=0;
public float moveSpeed=0;
protected bool isRotation=false;
public bool haveArchive=false;
public float speed=0.025f;
void  Start (){
	toTime=Time.time+yiedTime;
	haveState=texMove.GetObjectState();
	haveCount= haveState.Length;
}
void Update (){
	if(Time.time>0.1f&& !isRotation){
		Screen.orientation=ScreenOrientation.AutoRotation;
				Screen.autorotateToLandscapeLeft=true;
				Screen.autorotateToLandscapeRight=true;
				Screen.autorotateToPortrait=false;
				Screen.autorotateToPortraitUpsideDown=false;
				isRotation=true;
	}
	base.Update();
	// Each phase switch uses the next duration entry; once an index reaches haveCount - 1 the
	// phase stops changing.
	if(Time.time>nextChangeTime){
		if(isStop){
			if(moveIndext< haveCount-1){
				nextChangeTime=Time.time+moveTime[moveIndext];
				moveIndext++;
				isStop=false;
			}
		}else{
			if(stopIndext<haveCount-1){
				nextChangeTime=Time.time+stopTime[stopIndext];
				stopIndext++;
				isStop=true;
			}
			
		}
	}
	
	if(!isStop){
		
		ObjectState state=new ObjectState();		
		// moveSpeed grows only while moving, so a stop phase freezes the logo where it is, and
		// Vector3.Lerp clamps the result at the last state.
		state.position=Vector3.Lerp(haveState[showIndext].position,haveState[haveCount-1].position,moveSpeed);
		state.scale=Vector3.Lerp(haveState[showIndext].scale,haveState[haveCount-1].scale,moveSpeed);
		texMove.SetObjectState(state);
		moveSpeed+=Time.deltaTime*speed;
	}
	
}
}
