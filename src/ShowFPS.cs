using UnityEngine;

public class ShowFPS : MonoBehaviour {


    public UILabel show;

    public float nextShowTime = 0f;
	// Use this for initialization
	void Start () {
        if(show == null){
            show = GetComponent<UILabel>();
        }
	}
	
	// Update is called once per frame
	void Update () {
        if(Time.time > nextShowTime){
            show.text = "Fps:" + (int)(1/Time.deltaTime);
            nextShowTime = Time.time + 1f;
        }
	}
}
