/*
 * Builds a quad mesh for a sprite taken from a UIAtlas. The Default menu command creates a
 * four-corner, two-triangle quad and attaches it through a MeshFilter and a MeshRenderer that uses
 * the atlas material. It also renames the GameObject after the selected sprite. CheckSprite,
 * SetSprite, UpdateSprite, UpdateSize and UpdateUV then rewrite the stored uvs and vertices arrays
 * in place from the sprite's outer rectangle. Those arrays must already hold four entries, as
 * UpdateMesh leaves them.
 */
using UnityEngine;

//能在平台下面勾选精灵名称生成Mesh
[ExecuteInEditMode]
public class ZSprite : MonoBehaviour {

    //参数
    public UIAtlas uiAtlas;
    private int previousSelectIndext;
    /// <summary>
    /// Index into uiAtlas.sprites used by CheckSprite, UpdateUV and the rename in UpdateMesh; it
    /// must be within the atlas's sprite count.
    /// </summary>
    public int haveSelectIndext;
    public UIAtlas.Sprite sprite;
    public MeshRenderer meshRenderer;
    public MeshFilter meshFilter;
    public Mesh mesh;
    public Vector3[] vertices;
    public float scaleSize;
    public Vector3[] scaleVertices;
    public Vector2[] uvs;
    public int[] triangles;

    

    //ContextMenu生成Mesh
    [ContextMenu("Default")]
    void Default()
    {
        UpdateMesh();
    }

    //ContextMenu调整贴图为整个图片
    [ContextMenu("ChangeUV")]
    void ChangeUV()
    {  
        // After UpdateMesh the stored uvs span the whole texture, 0 to 1 on both axes.
        mesh.uv = uvs;
        meshFilter.mesh = mesh;
    }
    //ContextMenu调整自己的大小
    [ContextMenu("UpdateMySize")]
    void UpdateMySize()
    { 
        // Example: with scaleSize 2 the corner (-1,1,0) becomes (-2,2,0). The vertices array keeps
        // its unscaled values, so repeated calls do not compound.
        scaleVertices = new Vector3[vertices.Length];
        for (int i = 0; i < vertices.Length; i++)
        {
            scaleVertices[i] = vertices[i] * scaleSize;
        }
         
        mesh.vertices = scaleVertices;
        meshFilter.mesh = mesh;
    }
    

    // Use this for initialization
    void Start () {
	
	}
    // Update is called once per frame
    void Update()
    {
            
    }


    //检查
    public void CheckMyself()
    {
        CheckMeshRender();
        CheckMesh();
        CheckMeshFilter();

    }
    void CheckMeshRender()
    {
        // A held reference is kept. Otherwise an existing component is reused, and only if none
        // exists is one added. CheckMeshFilter follows the same pattern.
        if (meshRenderer != null)
        {
            return;
        }

        MeshRenderer check = GetComponent<MeshRenderer>();
        if (check != null)
        {
            meshRenderer = check;
        }
        if (meshRenderer == null)
        {
            meshRenderer = gameObject.AddComponent<MeshRenderer>();
        }
    }

    void CheckMeshFilter()
    {
        if (meshFilter != null)
        {
            return;
        }

        MeshFilter check = GetComponent<MeshFilter>();
        if (check != null)
        {
            meshFilter = check;
        }
        if (meshFilter == null)
        {
            meshFilter = gameObject.AddComponent<MeshFilter>();
        }
    }

    void CheckMesh()
    {
        if (mesh != null)
        {
            return;
        }

        // UpdateMySize assigns the result to meshFilter, so this path needs meshFilter already
        // set. The triangle indices must also fit the vertices array.
        mesh = new Mesh();
        mesh.vertices = vertices;
        mesh.uv = uvs;
        mesh.triangles = triangles;

        UpdateMySize();
    }





    //操作
    void UpdateMesh()
    {

        Mesh newMesh = new Mesh();
        newMesh.name = "AddMesh";


        // Corners run top-left, top-right, bottom-right, bottom-left across -1 to 1. The uvs below
        // map them to the matching texture corners, and triangles 0,1,2 and 2,3,0 split the quad
        // on its top-left to bottom-right diagonal.
        vertices = new Vector3[] { new Vector3(-1, +1, 0), new Vector3(+1, +1, 0), new Vector3(+1, -1, 0), new Vector3(-1, -1, 0) };
        newMesh.vertices = vertices;

        uvs = new Vector2[] { new Vector2(0, 1), new Vector2(1, 1), new Vector2(1, 0), new Vector2(0, 0) };
        newMesh.uv = uvs;

        triangles = new int[]{
							0,1,2,
							2,3,0};
        newMesh.triangles = triangles; 


        meshFilter = GetComponent<MeshFilter>();
        if (!meshFilter)
        {
            meshFilter = gameObject.AddComponent<MeshFilter>();
        }
        if (!mesh)
        {
            mesh = meshFilter.mesh;
        }

        mesh = newMesh;
        meshFilter.mesh = newMesh;

        //判断
        meshRenderer = GetComponent<MeshRenderer>();
        if (meshRenderer == null)
        {
            meshRenderer = gameObject.AddComponent<MeshRenderer>();
        }
        // The material is replaced only when it differs from the atlas material.
        if (meshRenderer.material != uiAtlas.material)
        {
           meshRenderer.material = uiAtlas.material;
        }

        // This renames the GameObject itself, which is the name UpdateSprite prints.
        name = uiAtlas.sprites[haveSelectIndext].name;
    }
 
    public void CheckSprite()
    {
        // CheckSprite picks the sprite by index, while SetSprite looks it up by name.
        sprite = uiAtlas.sprites[haveSelectIndext];
        UpdateSprite();
        previousSelectIndext = haveSelectIndext;
    }
    public void SetSprite(string StateName)
    {
        print(StateName);
        print("s");
        // If uiAtlas is null, check stays a new, non-null Sprite and still replaces sprite. If
        // GetSprite returns null, the previous sprite is kept.
        UIAtlas.Sprite check = new UIAtlas.Sprite();
        if (uiAtlas != null)
        {
            check = uiAtlas.GetSprite(StateName);
        }
        else
        {
            print("UIAtlas=Null");
        }

        if (check != null)
        {
            sprite = check;
        }
        else
        {
            print("noS=Null");
        }

        UpdateSprite();
    }

    
    public void UpdateSprite()
    {
        if (!mesh)
        {
            mesh = new Mesh();
        }

        print(uiAtlas + "  :  "+name+ "     ");

        Vector2 uvSize = new Vector2(uiAtlas.material.mainTexture.width, uiAtlas.material.mainTexture.height);

        // The atlas rectangle's y counts from the top and UV v counts from the bottom, hence
        // uvSize.y minus y. Example: on a 512×512 texture, outer (64,128,32,16) gives uvs[0]
        // (0.125,0.75) and uvs[2] (0.1875,0.71875).
        uvs[0] = new Vector2(sprite.outer.x / uvSize.x,
                           (uvSize.y - sprite.outer.y) / uvSize.y);
        uvs[1] = new Vector2(
                           (sprite.outer.x + sprite.outer.width) / uvSize.x,
                           (uvSize.y - sprite.outer.y) / uvSize.y);
        uvs[2] = new Vector2(
                           (sprite.outer.x + sprite.outer.width) / uvSize.x,
                           (uvSize.y - sprite.outer.y - sprite.outer.height) / uvSize.y);
        uvs[3] = new Vector2(
                           sprite.outer.x / uvSize.x,
                           (uvSize.y - sprite.outer.y - sprite.outer.height) / uvSize.y);


        // 320 pixels map to one world unit. A sprite 32 pixels wide is 0.1 units wide, with x at
        // ±0.05.
        Vector2 scale = new Vector2(2f * sprite.outer.width / 640f, 2f * sprite.outer.height / 640f);
        vertices[0] = new Vector3(-scale.x / 2f, +scale.y / 2f, 0);
        vertices[1] = new Vector3(+scale.x / 2f, +scale.y / 2f, 0);
        vertices[2] = new Vector3(+scale.x / 2f, -scale.y / 2f, 0);
        vertices[3] = new Vector3(-scale.x / 2f, -scale.y / 2f, 0);

        // Triangles are reassigned from the stored array, which UpdateMesh or the inspector must
        // have filled.
        mesh.vertices = vertices;
        mesh.uv = uvs;
        mesh.triangles = triangles;
        meshFilter.mesh = mesh;

    }
    /// <summary>
    /// Recomputes only the vertices from the current sprite, leaving the UVs untouched.
    /// </summary>
    public void UpdateSize()
    { 
        Vector2 scale = new Vector2(2f * sprite.outer.width / 640f, 2f * sprite.outer.height / 640f);
        vertices[0] = new Vector3(-scale.x / 2f, +scale.y / 2f, 0);
        vertices[1] = new Vector3(+scale.x / 2f, +scale.y / 2f, 0);
        vertices[2] = new Vector3(+scale.x / 2f, -scale.y / 2f, 0);
        vertices[3] = new Vector3(-scale.x / 2f, -scale.y / 2f, 0);

        mesh.vertices = vertices; 
        meshFilter.mesh = mesh;
    }
    /// <summary>
    /// Reselects the sprite by index and recomputes only the UVs, with the same conversion as
    /// UpdateSprite.
    /// </summary>
    public void UpdateUV()
    {
        sprite = uiAtlas.sprites[haveSelectIndext];
        Vector2 uvSize = new Vector2(uiAtlas.material.mainTexture.width, uiAtlas.material.mainTexture.height);

        uvs[0] = new Vector2(sprite.outer.x / uvSize.x,
                           (uvSize.y - sprite.outer.y) / uvSize.y);
        uvs[1] = new Vector2(
                           (sprite.outer.x + sprite.outer.width) / uvSize.x,
                           (uvSize.y - sprite.outer.y) / uvSize.y);
        uvs[2] = new Vector2(
                           (sprite.outer.x + sprite.outer.width) / uvSize.x,
                           (uvSize.y - sprite.outer.y - sprite.outer.height) / uvSize.y);
        uvs[3] = new Vector2(
                           sprite.outer.x / uvSize.x,
                           (uvSize.y - sprite.outer.y - sprite.outer.height) / uvSize.y);
         
        mesh.uv = uvs;
        meshFilter.mesh = mesh;
    }
}
