using UnityEngine;

public class LangungeTexture : MonoBehaviour {
    public Texture2D[] showTexture;
    public MeshRenderer meshRenderer;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
    void OnEnable()
    {
        ChangeShow();
    }
    void ChangeShow()
    {
        int show = 0;
        if (ZGameClass.gameLanguage == GameLanguage.CN)
        {
            show = 1;
        }
        meshRenderer.material.mainTexture = showTexture[show];
    }
}
