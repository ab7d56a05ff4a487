/*
 * Update runs CheckInput each frame; pressIndext and havePhase keep state across frames, and a
 * press point is cast through rayCamera to choose PataButton or PonButton.
 */
using UnityEngine;

public class ZInputTouch : MonoBehaviour {
	public Camera rayCamera;
	public PlayerControl playerControl;
	
	public TouchPhase havePhase; 
	public int pressIndext = 0 ;
    protected int maxIndext;

	void Start() {
	}

	void Update() {
		CheckInput();
	}
	
	void FixedUpdate() {
	}
	
	void CheckInput () {
		
		bool hitFlag = false;
		Vector3 inputPos = new Vector3();
		
				//iPhone touch input   
		if (pressIndext < maxIndext) {
			pressIndext++;
			return ;
		}

		if (Input.touchCount > 0) {
			if (Input.touches[0].phase == TouchPhase .Began && havePhase ==  TouchPhase .Ended ){
				hitFlag = true;
				inputPos = Input.touches[0].position;
				
				havePhase = TouchPhase .Began;
			}

			if (Input.touches[0].phase == TouchPhase .Ended) {
				havePhase = TouchPhase .Ended ;
			}

            if (Input.touches[0].phase == TouchPhase.Canceled)
            {
				havePhase = TouchPhase .Ended ;                
			}
		}

		//PC mouse input

		if (Input.GetMouseButtonDown(0) ){
			hitFlag = true;
			inputPos = Input.mousePosition;
			
			havePhase = TouchPhase .Began;
		}
		
		if (Input.GetMouseButtonUp(0) ){
			havePhase = TouchPhase .Ended ;
		}

		if (hitFlag) {

			pressIndext = 0 ;

			print ("------------" + Time.time + "------------");

			Ray ray = rayCamera.ScreenPointToRay( inputPos );
			RaycastHit hit;
			
			if( Physics.Raycast(ray,out hit, 10000) ) {

                // The hit collider's name alone picks the drum action.
                if (hit.collider.name == "Button_Left")
                {
					playerControl.PataButton();
				}else if ( hit.collider.name == "Button_Right" ) {
					playerControl.PonButton();
				}
			}
		}

		havePhase = TouchPhase .Ended ;
	}
}
