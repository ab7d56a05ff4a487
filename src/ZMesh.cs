/*
 * Builds and keeps a single textured quad mesh on the object, also in the editor. Start makes sure
 * a MeshFilter, Mesh and MeshRenderer exist, then UpdateMesh rebuilds the corners from size, picks
 * normal or mirrored UVs by isReverse and reuses the stored triangles. With isEditorMode set, the
 * quad is rebuilt every frame.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ZMesh : MonoBehaviour {

	public MeshFilter meshFilter;
	public MeshRenderer meshRenderer;
	public Mesh mesh;


	public Vector3[] vertices;
	public Vector2[] uv;
	public int[] triangles;
	public Vector2 size;
	public bool isEditorMode;
	public bool isReverse;
	// Use this for initialization
	void Start () {
		CheckBase ();
		UpdateMesh ();
	}

	void Update(){
		if(isEditorMode)
		UpdateMesh ();
	}
	[ContextMenu("CheckBase")]
	void CheckBase(){
		if (meshFilter == null) {
			meshFilter = GetComponent<MeshFilter>();	
		}
		if (meshFilter == null) {
			meshFilter=gameObject.AddComponent<MeshFilter>();	
		}
		if (mesh == null&&meshFilter.mesh!=null) {
			mesh=meshFilter.mesh;	
		}
		// A newly created mesh gets the default quad data from BaseMesh before it is handed to the
		// filter.
		if (mesh == null) {
			print ("mesh==null");
			mesh = new Mesh ();
		BaseMesh ();
			meshFilter.mesh = mesh;
		}
		if (meshRenderer == null) {
			meshRenderer = GetComponent<MeshRenderer>();	
		}
		if (meshRenderer == null) {
			meshRenderer= gameObject.AddComponent<MeshRenderer>();	
		}
	}
	[ContextMenu("BaseMesh")]
	void BaseMesh(){
		vertices = new Vector3[]{
			new Vector3(-1,1,0),
			new Vector3(1,1,0),
			new Vector3(1,-1,0),
			new Vector3(-1,-1,0)

		};
		uv = new Vector2[]{
			new Vector2(0,1),
			new Vector2(1,1),	
			new Vector2(1,0),
			new Vector2(0,0),

		};
		// Two triangles, 0-1-2 and 2-3-0, cover the quad, whose corners run top-left, top-right,
		// bottom-right, bottom-left.
		triangles = new int[]{
			0,1,2,
			2,3,0

		};
		UpdateMesh ();
	}
	[ContextMenu("UpdateMesh")]
	void UpdateMesh(){
		if (mesh == null) {
			mesh = new Mesh ();
		}
		mesh.Clear ();//清空mesh 再重建设置
		UpdateVertices ();

		mesh.vertices = vertices;
		if (isReverse) {
			// The mirrored UVs swap left and right, so the texture is flipped horizontally.
			uv = new Vector2[]{
				new Vector2(1,1),
				new Vector2(0,1),	
				new Vector2(0,0),
				new Vector2(1,0),
				
			};	
		} else {
			uv = new Vector2[]{
				new Vector2(0,1),
				new Vector2(1,1),	
				new Vector2(1,0),
				new Vector2(0,0),
				
			};
		}
		mesh.uv = uv;
		mesh.triangles = triangles;
		meshFilter.mesh = mesh;
	}

	void UpdateVertices(){
		vertices = new Vector3[]{
			new Vector3(-1,1,0),
			new Vector3(1,1,0),
			new Vector3(1,-1,0),
			new Vector3(-1,-1,0)
			
		};
		// Scales the 2-by-2 base square by size, so size (3, 2) puts the corners at (±3, ±2).
		for (int i=0; i<vertices.Length; i++) {
			vertices[i].x*=size.x;
			vertices[i].y*=size.y;		
		}
	}
}
