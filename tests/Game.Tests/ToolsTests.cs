/*
 * Runs editor-only tools by invoking their [ContextMenu] items through reflection, on components
 * built in code with their fields set, and checks the meshes, saved transform states and files
 * they produce. Most of these tests need no scene because Menu calls the method directly;
 * CheateMesh needs key input and steps, so it runs in a scratch scene. Near compares vectors
 * within 0.001 wherever results pass through floating-point rotations.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>The editor tools: each [ContextMenu] item run as the editor runs it, on a component with its fields set.</summary>
public class ToolsTests
{
	/// <summary>The editor's part: finds the item by its [ContextMenu] name and runs it.</summary>
	public static void Menu(Component tool, string item)
	{
		// Single throws when no method, or more than one, carries that item name, so a missing or
		// doubled menu item fails the test. The method is invoked with no arguments.
		tool.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
			.Single(m => m.GetCustomAttributes<ContextMenu>(true).Any(a => a.menuItem == item)).Invoke(tool, null);
	}

	public static void Near(Vector3 expected, Vector3 actual)
	{
		// Passes when the distance is below 0.001; the message shows both vectors.
		Assert.True((expected - actual).magnitude < 0.001f, expected + " != " + actual);
	}

	static T Put<T>(string name) where T : Component
	{
		return new GameObject(name).AddComponent<T>();
	}

	[Fact]
	public void StateItems_RecordAndRestoreTheirObjects()
	{
		Run.Fresh();
		ZState zState = Put<ZState>("ZState");
		zState.haveState = new ObjectState[0];
		zState.transform.position = new Vector3(1, 2, 3);
		zState.transform.localScale = new Vector3(2, 2, 2);
		// Two states are recorded; StartState puts back the first one, position (1, 2, 3) and
		// scale 2.
		Menu(zState, "AddState");
		zState.transform.position = Vector3.zero;
		zState.transform.localScale = new Vector3(1, 1, 1);
		Menu(zState, "AddState");
		Menu(zState, "StartState");
		Assert.Equal(2, zState.haveState.Length);
		Assert.Equal(new Vector3(1, 2, 3), zState.transform.position);
		Assert.Equal(new Vector3(2, 2, 2), zState.transform.localScale);

		// EndShow, ObjectStateShow and FloorProp (world and local) keep one state of their object and put it back.
		GameObject shown = new GameObject("Shown");
		shown.transform.parent = new GameObject("Parent").transform;
		shown.transform.parent.position = new Vector3(10, 0, 0);
		EndShow endShow = Put<EndShow>("EndShow");
		endShow.showObject = shown;
		endShow.showState = new ObjectState[] { new ObjectState() };
		ObjectStateShow stateShow = Put<ObjectStateShow>("ObjectStateShow");
		stateShow.showObject = shown;
		stateShow.showState = new ObjectState[] { new ObjectState() };
		FloorProp floor = Put<FloorProp>("FloorProp");
		floor.floorObject = shown;
		floor.objectState = new ObjectState[] { new ObjectState() };
		// A 30° turn about z: the half angle is 15°, so the parts are sin(π/12) and cos(π/12).
		Quaternion turned = new Quaternion(0, 0, (float)Math.Sin(Math.PI / 12), (float)Math.Cos(Math.PI / 12));
		foreach (PositionType type in new[] { PositionType.Public, PositionType.Local })
		{
			floor.positionType = type;
			foreach (MonoBehaviour tool in new MonoBehaviour[] { endShow, stateShow, floor })
			{
				Quaternion kept = turned;
				shown.transform.position = new Vector3(4, 5, 6);
				shown.transform.localScale = new Vector3(3, 3, 3);
				shown.transform.rotation = kept;
				Menu(tool, "GetState");
				shown.transform.position = Vector3.zero;
				shown.transform.localScale = new Vector3(1, 1, 1);
				// (0, 1, 0, 0) is a half turn about y, far from the saved rotation. Rotations are
				// compared by where they send the x axis, which does not depend on the sign of the
				// quaternion.
				shown.transform.rotation = new Quaternion(0, 1, 0, 0);
				Menu(tool, "SetState");
				Near(new Vector3(4, 5, 6), shown.transform.position);
				Assert.Equal(new Vector3(3, 3, 3), shown.transform.localScale);
				Near(kept * Vector3.right, shown.transform.rotation * Vector3.right);
			}
		}
		// The last run is FloorProp in Local mode, which stores the local position: world (4, 5,
		// 6) under a parent at (10, 0, 0) gives (-6, 5, 6).
		Assert.Equal(new Vector3(-6, 5, 6), floor.objectState[0].position);
	}

	[Fact]
	public void MeshItems_BuildTheirMeshes()
	{
		Run.Fresh();
		// Quads from a size: ZMesh and TryMesh (CheckBase, then BaseMesh), ShowMesh (its three steps).
		ZMesh zMesh = Put<ZMesh>("ZMesh");
		zMesh.size = new Vector2(2, 1);
		Menu(zMesh, "CheckBase");
		Menu(zMesh, "BaseMesh");
		TryMesh tryMesh = Put<TryMesh>("TryMesh");
		tryMesh.size = new Vector2(2, 1);
		Menu(tryMesh, "CheckBase");
		Menu(tryMesh, "BaseMesh");
		foreach (Component quad in new Component[] { zMesh, tryMesh })
		{
			Mesh mesh = quad.GetComponent<MeshFilter>().mesh;
			// ZMesh and TryMesh put the corners at ±size, here ±2 and ±1; ShowMesh below uses half
			// the size, and its rotation does not show in the local vertices.
			Assert.Equal(new[] { new Vector3(-2, 1, 0), new Vector3(2, 1, 0), new Vector3(2, -1, 0), new Vector3(-2, -1, 0) }, mesh.vertices);
			Assert.Equal(new[] { 0, 1, 2, 2, 3, 0 }, mesh.triangles);
			Assert.NotNull(quad.GetComponent<MeshRenderer>());
		}
		// In edit mode they rebuild each frame into the mesh they have, not a new one each time.
		zMesh.isEditorMode = tryMesh.isEditorMode = true;
		Mesh[] built = { zMesh.GetComponent<MeshFilter>().mesh, tryMesh.GetComponent<MeshFilter>().mesh };
		Engine.Step();
		// Compares references, so the meshes after a frame must be the same objects that were
		// built before it.
		Assert.Equal(built, new[] { zMesh.GetComponent<MeshFilter>().mesh, tryMesh.GetComponent<MeshFilter>().mesh });
		ShowMesh showMesh = Put<ShowMesh>("ShowMesh");
		showMesh.size = new Vector2(2, 1);
		showMesh.transform.rotation = new Quaternion(0, 0, (float)Math.Sin(Math.PI / 12), (float)Math.Cos(Math.PI / 12));
		Menu(showMesh, "StartState");
		Menu(showMesh, "UpdateState");
		Menu(showMesh, "UpdateMesh");
		Mesh shown = showMesh.GetComponent<MeshFilter>().mesh;
		Assert.Equal(new[] { new Vector3(-1, 0.5f, 0), new Vector3(-1, -0.5f, 0), new Vector3(1, 0.5f, 0), new Vector3(1, -0.5f, 0) }, shown.vertices);
		Assert.Equal(new[] { 0, 3, 1, 0, 2, 3 }, shown.triangles);

		// RoundMesh: a fan of pointCount points at range round its centre, the first one up, each next one turned a sixth
		// further, closed all round.
		RoundMesh round = Put<RoundMesh>("RoundMesh");
		round.transform.position = new Vector3(5, 0, 0);
		round.range = 2;
		round.pointCount = 6;
		Menu(round, "Check");
		Menu(round, "StartState");
		Vector3[] fan = round.GetComponent<MeshFilter>().mesh.vertices;
		Assert.Equal(7, fan.Length);
		Assert.Equal(Vector3.zero, fan[0]);
		// Six triangles share the centre, vertex 0; the last one, 0-6-1, closes the fan.
		Assert.Equal(new[] { 0, 1, 2, 0, 2, 3, 0, 3, 4, 0, 4, 5, 0, 5, 6, 0, 6, 1 }, round.GetComponent<MeshFilter>().mesh.triangles);
		Near(new Vector3(0, 2, 0), fan[1]);
		// The second point is 60° past up at radius 2: (−2·sin 60°, 2·cos 60°) = (−√3, 1). The
		// vertices are local, so the position (5, 0, 0) does not show in them.
		Near(new Vector3(-(float)Math.Sqrt(3), 1, 0), fan[2]);
		Assert.Equal(7, round.havePoint.Count);

		// ZTailing: one triangle on the filter it adds.
		ZTailing tailing = Put<ZTailing>("ZTailing");
		Menu(tailing, "Default");
		Assert.Same(tailing.mesh, tailing.GetComponent<MeshFilter>().mesh);
		Assert.Equal(3, tailing.mesh.vertices.Length);
		Assert.Equal(new[] { 0, 1, 2 }, tailing.mesh.triangles);

		// ZSprite: a quad named, sized and mapped after a sprite of a UIAtlas (256x256 texture).
		UIAtlas atlas = Put<UIAtlas>("Atlas");
		atlas.material = atlas.gameObject.AddComponent<MeshRenderer>().material;
		atlas.material.mainTexture = new Texture2D(256, 256);
		// A 64x128 rect at x 64 on the 256x256 texture.
		atlas.sprites.Add(new UIAtlas.Sprite { name = "drum", outer = new Rect(64, 0, 64, 128) });
		ZSprite sprite = Put<ZSprite>("ZSprite");
		sprite.uiAtlas = atlas;
		Menu(sprite, "Default");
		Assert.Equal("drum", sprite.name);
		Assert.Same(atlas.material, sprite.GetComponent<MeshRenderer>().material);
		sprite.SetSprite("drum");
		Mesh drum = sprite.GetComponent<MeshFilter>().mesh;
		// Half the rect, 32 by 64 pixels, comes out as 0.1 by 0.2 units. The rect spans u 0.25 to
		// 0.5 and v 0 to 0.5, so uv[2] is the corner (0.5, 0.5).
		Near(new Vector3(-0.1f, 0.2f, 0), drum.vertices[0]);
		Near(new Vector2(0.5f, 0.5f), drum.uv[2]);
		sprite.scaleSize = 2;
		Menu(sprite, "UpdateMySize");
		// A scaleSize of 2 doubles the quad, so vertex 2 moves to (0.2, −0.4).
		Near(new Vector3(0.2f, -0.4f, 0), sprite.GetComponent<MeshFilter>().mesh.vertices[2]);
	}

	[Fact]
	public void CheateMesh_LaysARibbonAlongItsPath()
	{
		Run.Fresh();
		CheateMesh ribbon = null;
		Engine.RegisterScene("Scratch", () =>
		{
			ribbon = Put<CheateMesh>("Ribbon");
			ribbon.minDistance = 0.5f;
			ribbon.width = 1;
		});
		Engine.LoadSceneNow("Scratch");
		Engine.PressKey(KeyCode.F);
		// After one F press and two steps there are four vertices, and a width of 1 puts them 0.5
		// to either side of the path.
		Engine.Step();
		Engine.Step();
		Assert.Equal(4, ribbon.mesh.vertices.Length);
		Near(new Vector3(3, 0.5f, 0), ribbon.mesh.vertices[3]);
		Assert.Same(ribbon.mesh, ribbon.meshCollider.sharedMesh);
		Engine.PressKey(KeyCode.F);
		Engine.Step();
		// A second press adds two vertices; the 12 indices make four triangles.
		Assert.Equal(6, ribbon.mesh.vertices.Length);
		Assert.Equal(12, ribbon.mesh.triangles.Length);
		Menu(ribbon, "Clear");
		Assert.Empty(ribbon.mesh.vertices);
	}

	[Fact]
	public void ZFiled_WritesWhatEncryptionGaveAndDecryptsWhatItReads()
	{
		Run.Fresh();
		ZFiled filed = Put<ZFiled>("ZFiled");
		// The leading slash is dropped when the name is joined with DataPath, so the file is
		// save.txt in that folder.
		filed.writePathName = filed.readPathName = "/save.txt";
		filed.keychain = "ab";
		filed.nowS = "Level 7: 250 gold";
		Menu(filed, "Encryption");
		Assert.NotEqual("Level 7: 250 gold", filed.nowS);
		Menu(filed, "Write");
		// The file holds the encrypted text followed by a newline.
		Assert.Equal(filed.nowS + Environment.NewLine, File.ReadAllText(Path.Combine(Engine.DataPath, "save.txt")));
		filed.nowS = string.Empty;
		Menu(filed, "Read");
		Menu(filed, "Decryption");
		// Read followed by Decryption gives back the original text.
		Assert.Equal("Level 7: 250 gold", filed.nowS);
	}
}
