/*
 * At start, puts the defend texture on the shared material when the current level's type is
 * Defend, and puts the material's own texture back when destroyed.
 */
using UnityEngine;

public class LoadAccess : MonoBehaviour {

	public Material defendMaterial;

	public Texture2D defendTexture;

	Texture normalTexture;

	// Use this for initialization
	void Start () {


		if(LevelOptation.LevelTypes[ZGameClass.level]==LevelType.Defend)
		{
			normalTexture=defendMaterial.mainTexture;
			defendMaterial.mainTexture=defendTexture;
		}
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnDestroy () {
		if(defendMaterial.mainTexture==defendTexture)
			defendMaterial.mainTexture=normalTexture;
	}
}
