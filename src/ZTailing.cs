/*
 * Runs in edit mode as well. The Default context-menu action adds a MeshRenderer and a MeshFilter
 * if they are missing and fills the mesh with a single triangle.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ZTailing : MonoBehaviour
{
	public MeshRenderer meshRenderer;
	public Mesh mesh;

	Vector3[] meshVertices;
	Vector2[] meshUvs;
	Vector3[] meshNormals;

	[ContextMenu( "Default" )]
	public virtual void Default()
	{
		if( meshRenderer == null )
		{
			meshRenderer = gameObject.AddComponent<MeshRenderer>();
		}

		// Skipped when the mesh field is already set, even if the object has no MeshFilter.
		if( mesh == null )
		{
			// Takes the new filter's mesh, clears it, and rebuilds it as a triangle at (0,0),
			// (0,1) and (1,1) in the XY plane, with matching UVs.
			mesh = gameObject.AddComponent<MeshFilter>().mesh;

			mesh.Clear();

			mesh.vertices = new Vector3[]
			{
				new Vector3( 0f, 0f, 0f ),
				new Vector3( 0f, 1f, 0f ),
				new Vector3( 1f, 1f, 0f )
			};

			mesh.uv = new Vector2[]
			{
				new Vector2( 0f, 0f ),
				new Vector2( 0f, 1f ),
				new Vector2( 1f, 1f )
			};

			mesh.triangles = new int[]
				{
					0, 1, 2
				};

			// Every normal is a zero vector.
			mesh.normals = new Vector3[]
				{
					new Vector3( 0f, 0f, 0f ),
					new Vector3( 0f, 0f, 0f ),
					new Vector3( 0f, 0f, 0f )
				};
		}
	}

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}
}
