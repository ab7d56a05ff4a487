/*
 * At start, puts the defend texture on the shared material when the current level's type is
 * Defend.
 */
using UnityEngine;

public class LoadAccess : MonoBehaviour {

	public Material defendMaterial;

	public Texture2D defendTexture;

	// Use this for initialization
	void Start () {


		if(LevelOptation.LevelTypes[ZGameClass.level]==LevelType.Defend)
		{
			defendMaterial.mainTexture=defendTexture;
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
