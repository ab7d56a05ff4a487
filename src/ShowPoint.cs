/*
 * Hides this object's mesh at start unless isStartShow is set; Reset fills in the mesh field in
 * the editor.
 */
using UnityEngine;

public class ShowPoint : MonoBehaviour {
    public MeshRenderer mesh;
    public bool isStartShow;
	// Use this for initialization
	void Start () {
        if(! isStartShow){
	        if(mesh == null){
	            mesh = GetComponent<MeshRenderer>();
	        }
	        mesh.enabled = false;
        }
	}
    void Reset(){
        if(mesh ==null){
            mesh = GetComponent<MeshRenderer>();
        }
    }
	
}
