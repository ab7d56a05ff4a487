/*
 * Builds one quad from the context menu in three steps that must run in order. StartState attaches
 * a MeshFilter with a new Mesh and a MeshRenderer. UpdateState computes four corners, triangles
 * and UVs from size. UpdateMesh copies these into a fresh Mesh on the filter. OnDrawGizmos gives
 * each corner its own colour, so the vertex order can be checked in the scene.
 */
using UnityEngine;

public class ShowMesh : MonoBehaviour {

	public Vector2 size;

	protected MeshFilter meshFilter;

	protected MeshRenderer meshRenderer;

	protected Mesh mesh;

	public Vector3[] vertices;

	public int[] triangles;

	public Vector2[] uv;

	public Vector3[] normals;

	[ContextMenu("StartState")]
	public void StartState()
	{
		print("StartState");
		meshFilter=GetComponent<MeshFilter>();
		if(meshFilter==null)
		{
			meshFilter=gameObject.AddComponent<MeshFilter>();
		}

			mesh=new Mesh();
			meshFilter.mesh=mesh;

		meshRenderer=GetComponent<MeshRenderer>();
		if(meshRenderer==null)
		{
			meshRenderer=gameObject.AddComponent<MeshRenderer>();
		}
	}

	[ContextMenu("UpdateState")]
	public void UpdateState()
	{

		vertices=new Vector3[4];
		Vector3 right=Vector3.right;
		Vector3 up=Vector3.up;



		// Corners are offsets from the centre along the object's local right and up axes: 0
		// top-left, 1 bottom-left, 2 top-right, 3 bottom-right. With size (2,1), vertex 0 is
		// -right + up·0.5.
		vertices[0]=-right*size.x*0.5f+up*size.y*0.5f;
		vertices[1]=-right*size.x*0.5f-up*size.y*0.5f;
		vertices[2]=right*size.x*0.5f+up*size.y*0.5f;
		vertices[3]=right*size.x*0.5f-up*size.y*0.5f;


		normals=mesh.normals;
		for(int i=0;i<normals.Length;i++)
		{

		}
		// Triangles 0-3-1 and 0-2-3 cover the quad, and each UV maps its corner to the matching
		// texture corner.
		triangles=new int[]{0,3,1,0,2,3};
		uv=new Vector2[]{new Vector2(0,1),new Vector2(0,0),new Vector2(1,1),new Vector2(1,0)};
	}

	[ContextMenu("UpdateMesh")]
	public void UpdateMesh()
	{
		// Needs StartState to have run, because meshFilter is assigned only there.
		mesh=new Mesh();
		mesh.vertices=vertices;
		mesh.normals=normals;
		mesh.triangles=triangles;
			mesh.uv=uv;
			meshFilter.mesh=mesh;
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnDrawGizmos()
	{
		for(int i=0;i<vertices.Length;i++)
		{
			switch(i)
			{
			case 0:
				Gizmos.color=Color.black;
				break;
			case 1:
				Gizmos.color=Color.red;
				break;
			case 2:
				Gizmos.color=Color.gray;
				break;
			case 3:
				Gizmos.color=Color.green;
				break;				
			}
			Gizmos.DrawWireSphere(this.transform.position+this.transform.rotation*vertices[i],0.5f);
		}
	}
}
