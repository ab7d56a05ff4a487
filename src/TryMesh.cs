/*
 * Draws a quad whose height eases between targets and hands the same mesh to a MeshCollider.
 * CheckBase finds or adds the filter, mesh and renderer. BaseMesh fills the two triangles and
 * calls UpdateMesh, which rebuilds the vertices from size and the UVs from isReverse. Each frame,
 * Update gives the mesh to the collider and CheckSize moves size.y towards showIndext; a click or
 * a collision sets a new target.
 */
using UnityEngine;

public class TryMesh : MonoBehaviour
{
	public MeshRenderer meshRenderer;
	public MeshFilter meshFilter;
	
	public Vector3[] vertices;
	public int[] triangles;
	public Mesh mesh;
	public Vector2[] uv;
	
	public MeshCollider meshCollider;
	
	public bool isReverse;
	
	public Vector2 size;
	
	public bool isEditorMode;
	
	public float showIndext;
	public float nextIndext;
	
	
	// Use this for initialization
	void Start ()
	{
		if (meshCollider == null)
		{
			meshCollider = gameObject.AddComponent<MeshCollider>();
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		if (isEditorMode)
		{
			// Without isEditorMode, size.y changes reach the mesh only through an UpdateMesh call.
			UpdateMesh();
		}
		meshCollider.sharedMesh = mesh;
		CheckSize();
		
		if (Input.GetMouseButtonDown(0))
		{
			showIndext = 1.5f;
			size.y = showIndext;
		}
	}
	
	
	protected void CheckSize()
	{
		if (Mathf.Abs(showIndext)<0.1f)
		{
			return;
		}
		// Closes 2·deltaTime of the gap each frame: at deltaTime 0.02, a gap of 1 shrinks by 0.04.
		size.y += (showIndext-size.y) * Time.deltaTime*2;
		
		float nowDistance = Mathf.Abs(size.y-showIndext);
		
		// Within 0.1 of the target, a target from 1 up to under 2 hands over to nextIndext. Any
		// other non-zero target first goes to 1 with 1.5 times itself queued, or goes to 0 when
		// that queued value exceeds 1. A collision's 0.5 runs 0.5, 1, 0.75, then 0, which leaves
		// size.y near 0.75.
		if (nowDistance<0.1f)
		{
			if (((int)showIndext)==1)
			{
				showIndext = nextIndext;
			}
			else
			{
				if (showIndext!=0)
				{
					nextIndext = showIndext*1.5f;
					showIndext = 1;
					if (nextIndext>1)
					{
						showIndext = 0;
					}
				}
			}
		}
	}
	
	[ContextMenu("CheckBase")]
	void CheckBase()
	{
		if (meshFilter==null)
		{
			meshFilter = GetComponent<MeshFilter>();
		}
		if (meshFilter==null)
		{
			meshFilter = gameObject.AddComponent<MeshFilter>();
		}
		
		
		
		if (mesh==null)
		{
			if (meshFilter.mesh!=null)
			{
				mesh = meshFilter.mesh;
			}
			
		}
		
		if (mesh==null)
		{
			print("mesh==null");
			mesh = new Mesh();
			BaseMesh();
			meshFilter.mesh = mesh;
		}
		if (meshRenderer==null)
		{
			meshRenderer = GetComponent<MeshRenderer>();
		}
		if (meshRenderer==null)
		{
			meshRenderer = gameObject.AddComponent<MeshRenderer>();
		}
		
	}
	
	
	[ContextMenu("BaseMesh")]
	void BaseMesh()
	{
		vertices =
			new Vector3[]
			{
				new Vector3(-1, 1, 0),
				new Vector3(1, 1, 0),
				new Vector3(1, -1, 0),
				new Vector3(-1, -1, 0)
			};
		
		uv = new Vector2[]
			{
				new Vector2(0,1),
				new Vector2(1,1),
				new Vector2(1,0),
				new Vector2(0,0)
			};
		
		triangles = new int[]
			{
				0, 1, 2, 2,3, 0
			};
		
		
		
		
		UpdateMesh();
	}
	
	[ContextMenu("UpdateMesh")]
	void UpdateMesh()
	{
		if (mesh==null)
		{
			mesh = new Mesh();
		}
		UpdateVertices();
		mesh.vertices = vertices;
		
		if (isReverse)
		{
			uv = new Vector2[]
			{
				new Vector2(1,1),
				new Vector2(0,1),
				new Vector2(0,0),
				new Vector2(1,0)
			};
		}
		else
		{
			uv = new Vector2[]
			{
				new Vector2(0,1),
				new Vector2(1,1),
				new Vector2(1,0),
				new Vector2(0,0)
			};
		}
		
		
		mesh.uv = uv;
		mesh.triangles = triangles;
		
		meshFilter.mesh = mesh;
	}
	
	
	
	protected void UpdateVertices()
	{
		vertices =
			new Vector3[]
			{
				new Vector3(-1, 1, 0),
				new Vector3(1, 1, 0),
				new Vector3(1, -1, 0),
				new Vector3(-1, -1, 0)
			};
		for (int i = 0; i < vertices.Length; i++)
		{
			vertices[i].x *= size.x;
			vertices[i].y *= size.y;
		}
	}
	
	void OnCollisionEnter(Collision collision)
	{
		if (showIndext==0)
		{
			showIndext = 0.5f;
		}
	}
}
