/*
 * Plays a one-shot effect. SetShow(true) resets progress and enables the collider. Update then
 * raises showIndext by 2 per second into the material's _Value. After half a second the progress
 * returns to 0 and the collider switches off. Trigger hits go to OnTriggerEnterEvent subscribers.
 */
using UnityEngine;

public class LightShow : MonoBehaviour {

    public GameObject show;
    public bool isShow = false;

    public float showIndext = 0;
    public Material showMaterial;

    public Collider collider;

	// Use this for initialization
	void Start () {
        showMaterial = GetComponent<MeshRenderer>().material;
        collider = GetComponent<Collider>();
	}
	
	// Update is called once per frame
	void Update () {

        if (isShow)
        {
            showIndext += Time.deltaTime * 2;
        }

        if (showIndext > 1)
        {
            showIndext = 0;
            isShow = false;
            collider.enabled = false;
        }

        showMaterial.SetFloat("_Value", showIndext);
	}



    public void SetShow(bool State)
    {

        isShow = State;
        showIndext =0;
        collider.enabled = State;
    }


    public delegate void OnTriggerEnterDelegate(Collider Other); 
    public event OnTriggerEnterDelegate OnTriggerEnterEvent;
    void OnTriggerEnter(Collider Other)
    {
        if (OnTriggerEnterEvent != null) OnTriggerEnterEvent(Other);
    }
}
