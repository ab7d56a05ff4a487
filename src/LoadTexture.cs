using UnityEngine;

public class LoadTexture : MonoBehaviour {
    public int showX;
    public int showY;
    public MeshFilter[,] haveMeshFilter;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
