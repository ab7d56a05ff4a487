using UnityEngine;

public class NullToNull : MonoBehaviour {


	// Use this for initialization
	void Start () {
		Resources.UnloadUnusedAssets();
		Application.LoadLevel(ZGameClass.GetToSceneName());
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
