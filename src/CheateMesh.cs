/*
 * Lays a ribbon mesh along the object's path onto a separate MeshObject. Each frame, Default
 * creates any missing object, renderer, filter, mesh or collider. CheckPoint then compares the
 * position with the last recorded one. After a move longer than minDistance, the object faces the
 * movement and UpdateMesh adds a vertex pair, width apart along the local down axis, joined by two
 * triangles. Pressing F jumps three units along x, and releasing it copies the mesh into the
 * collider.
 */
using UnityEngine;

[ExecuteInEditMode]
public class CheateMesh : MonoBehaviour {

	public GameObject meshObject;
	public MeshRenderer meshRenderer;
	public MeshFilter meshFilter;
	public Mesh mesh;
	public Vector3[] vertices;
	public Vector2[] uvs;
	public int[] triangles;
	public Camera camera;
	public float minDistance;
	public Vector3 previousPosint;
	public Vector3[] previousPoint;
	public float width;
	public GameObject[] showPoint;
	public MeshCollider meshCollider;
	[ContextMenu ("Clear")]
	public void P ()
	{
		vertices = new Vector3[0];
		uvs = new Vector2[0];
		triangles = new int[0];
		mesh.triangles = triangles;
		mesh.vertices = vertices;
		mesh.uv = uvs;
		meshFilter.mesh = mesh;
	}
	
	[ContextMenu ("UpdateMeshCollider")]
	public void UpdateMeshCollider ()
	{
		meshCollider.sharedMesh = mesh;
		meshCollider.smoothSphereCollisions = true;
	}
	
	void Start ()
	{
		previousPosint = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.F))
		{
			transform.position += new Vector3(3, 0, 0);
		}
		if (Input.GetKeyUp(KeyCode.F))
		{
			UpdateMeshCollider();
			meshCollider.isTrigger = true;
			meshCollider.isTrigger = false;
			
		}
		
		Default();
		CheckPoint();
	}
	
	void Default ()
	{
		if (meshObject == null)
		{
			meshObject = new GameObject("MeshObject");
		}
		if (meshRenderer == null)
		{
			meshRenderer = meshObject.AddComponent<MeshRenderer>();
		}
		if (!meshFilter)
		{
			meshFilter = meshObject.AddComponent<MeshFilter>();
		}
		if (mesh == null)
		{
			mesh = new Mesh();
			meshFilter.mesh = mesh;
		}
		if (meshCollider == null)
		{
			meshCollider = meshObject.AddComponent<MeshCollider>();
		}
	}
	
	void CheckPoint ()
	{
		float distance = Vector3.Distance(previousPosint, transform.position);
		if (distance > minDistance)
		{
			CheckRotation();
			UpdateMesh();
			previousPosint = transform.position;
		}
	}
	
	void UpdateMesh ()
	{
		//创造顶点
		Vector3 vertical = transform.TransformDirection(-Vector3.up);
		// The first call adds two pairs (previous and current position, vertices 0 to 3). Later
		// calls add one pair and link it back to the previous pair; for example, at 6 vertices the
		// new triangles are 2,3,4 and 4,3,5.
		if (vertices.Length > 3)
		{
			vertices = ZClass.ArrayAdd(vertices, new Vector3[] {
				transform.position + vertical * width * 0.5f, 
				transform.position + -vertical * width * 0.5f
			});
			
			int[] newTriangles= new int[]{
				vertices.Length - 4, vertices.Length - 3, vertices.Length - 2,
				vertices.Length - 2, vertices.Length - 3, vertices.Length - 1
			};
			triangles = ZClass.ArrayAdd(triangles, newTriangles);
		}else{
			vertices = ZClass.ArrayAdd(vertices, new Vector3[] {
				previousPosint + vertical * width * 0.5f, 
				previousPosint + -vertical * width * 0.5f
			});
			vertices = ZClass.ArrayAdd(vertices, new Vector3[] {
				transform.position + vertical * width * 0.5f, 
				transform.position + -vertical * width * 0.5f
			});
			
			int[] newTriangles= new int[]{
				0, 1, 2,
				2, 1, 3
			};
			triangles = ZClass.ArrayAdd(triangles, newTriangles);
			
			//设置贴图
			uvs = ZClass.ArrayAdd(uvs, new Vector2[] {
				new Vector2(0, 0),//0
				new Vector2(0, 1),//1
				new Vector2(1, 0),//2
				new Vector2(1, 1)//3
			});
		}
		// UVs are rebuilt across the whole strip: even vertices get v 0 and odd vertices v 1,
		// while u grows with the index. For example, with 4 vertices the step is 0.5, giving u =
		// 0, 0.25, 0.5 and 0.75.
		uvs = new Vector2[vertices.Length];
		float uvStep = 1f / (uvs.Length * 0.5f);
		for (int i = 0; i < uvs.Length; i++) {
			int ind = i % 2;
			if (ind == 0)
			{
				uvs[i] = new Vector2(i * uvStep * 0.5f, 0);
			}else{
				uvs[i] = new Vector2(i * uvStep * 0.5f, 1);
			}
		}
		
		//设置到网格
		mesh.vertices = vertices;
		mesh.triangles = triangles;
		mesh.uv = uvs;
		meshFilter.mesh = mesh;
	}
	
	void CheckRotation ()
	{
		// This runs before UpdateMesh, so the new vertex pair is spread across the new heading.
		Vector3 direction = transform.position - previousPosint;
		transform.forward = direction;
	}
	
	object[] AddObject (object[] StateList, object[] AddObject)
	{
		object[] newList = new object[StateList.Length + AddObject.Length];
		for (int i = 0; i < StateList.Length; i++) {
			newList[i] = StateList[i];
		}
		for (int i = 0; i < AddObject.Length; i++) {
			newList[StateList.Length + i] = AddObject[i];
		}
		return newList;
	}
}
