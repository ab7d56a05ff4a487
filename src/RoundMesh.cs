/*
 * Builds a circular fan mesh from the editor. Check runs at start and from the context menu; it
 * makes sure a MeshFilter with its own Mesh and a MeshRenderer exist. StartState must come after
 * Check, because it writes to meshFilter. It turns a direction pointCount times about the forward
 * axis and stores each point, scaled to range, as a vertex and in havePoint. OnDrawGizmos marks
 * those points.
 */
using System.Collections.Generic;
using UnityEngine;

public class RoundMesh : MonoBehaviour {

	public float range;

	public int pointCount;

	protected MeshFilter meshFilter;

	protected Mesh mesh;

	protected MeshRenderer meshRenderer;

	public List<Vector3> havePoint=new List<Vector3>();

	protected Vector3[] vertices;

	protected int[] triangles;

	// Use this for initialization
	void Start () {
		Check();
	}
	
	// Update is called once per frame
	void Update () {
	}

	[ContextMenu("Check")]
	public void Check () {
		meshFilter=GetComponent<MeshFilter>();
		if(meshFilter==null)
		{
			meshFilter=(MeshFilter)gameObject.AddComponent("MeshFilter");
		}
		
		if(mesh==null)
		{
			mesh=new Mesh();
			meshFilter.mesh=mesh;
		}
		
		meshRenderer=GetComponent<MeshRenderer>();
		if(meshRenderer==null)
		{
			meshRenderer=(MeshRenderer)gameObject.AddComponent("MeshRenderer");
		}
	}
	
	[ContextMenu("StartState")]
	public void StartState()
	{
		havePoint.Clear();

		this.transform.rotation=new Quaternion(0,0,0,1);
		// One full turn split evenly in radians. For pointCount 6, each step is about 1.047, one
		// sixth of 2π.
		float stepAngle=(360 * Mathf.Deg2Rad)/pointCount;

		havePoint.Add(this.transform.position);

		vertices=new Vector3[pointCount+1];
		vertices[0]=Vector3.zero;
		triangles=new int[pointCount*3];
		for(int i=0;i<pointCount;i++)
		{
			// The direction is read before the rotation, so the first point lies along the
			// object's up axis.
			Vector3 newPoint=this.transform.TransformDirection(Vector3.up);
			this.transform.RotateAroundLocal(Vector3.forward,stepAngle);
			newPoint=newPoint.normalized*range;
			havePoint.Add(newPoint);

			vertices[i+1]=newPoint;


			// Triangle i joins centre vertex 0 to vertices i+1 and i+2; the last one closes the
			// fan back to vertex 1.
			triangles[i*3]=0;
			triangles[i*3+1]=i+1;
			triangles[i*3+2]=i+1<pointCount?i+2:1;
		}

		mesh=new Mesh();
		mesh.vertices=vertices;
		mesh.triangles=triangles;
		meshFilter.mesh=mesh;

	}
	
	void OnDrawGizmos ()
	{
		Gizmos.DrawWireSphere(this.transform.position,range);
		// Both counts bound the loop, so a draw before StartState, when havePoint is empty, shows
		// only the outer circle.
		for(int i=0;i<pointCount&&i<havePoint.Count;i++)
		{
			Gizmos.DrawWireSphere(havePoint[i],range*0.1f);
		}
	}
}
