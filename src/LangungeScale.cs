/*
 * In Awake, multiplies this object's local scale by scale when the game language is English. Other
 * languages keep the scale unchanged.
 */
using UnityEngine;

public class LangungeScale : MonoBehaviour {
    public float scale = 1;
	// Use this for initialization
	void Awake () {
        if (ZGameClass.gameLanguage == GameLanguage.EN)
        {
            transform.localScale *= scale;
        }
	}
	
	void Start () {
    }
    void Update()
    {
            
    }
}
