/*
 * Loads the Game scene in the background and shows its progress on a slider. Touches that hit
 * colliders named Left or Right play one of two sounds.
 */
using UnityEngine;
using System.Collections;

public class TrySound : MonoBehaviour {

    public AudioSource s1;
    public AudioSource s2;
    public UISlider sl;
    private static System.Collections.Generic.Dictionary<string, int> cz;

	// Use this for initialization
	void Start () {
        StartCoroutine("TryLoad");
	}
    IEnumerator TryLoad() {
        AsyncOperation async = Application.LoadLevelAsync("Game");
        while (!async.isDone){
            yield return null;
            // Progress is read after each yielded frame and copied to the slider.
            print(async.progress);
            sl.sliderValue = async.progress;
        }
    }
	// Update is called once per frame
	void Update () {
        if (Input.touchCount > 0) {

            if (Input.GetTouch(0).phase == TouchPhase.Began) {
                Ray ray = this.camera.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                // Only the first touch, in the frame it begins, is tested, with a ray up to 10000
                // units from this camera.
                if (Physics.Raycast(ray, out hit, 10000)) {
                    switch(hit.collider.name){
                        case "Left": PaDa(); break;
                        case "Right": Pon(); break;

                    }
                }
            }
        }
	}
    public void PaDa(){
        s1.Play();
    }
    public void Pon() {
        s2.Play();
    }
}
