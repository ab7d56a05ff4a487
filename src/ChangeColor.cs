/*
 * Fades a skinned mesh's _TintColor toward showColor[1], covering a Time.deltaTime * speed share
 * of the remaining gap each frame. Show snaps the colour back to showColor[0], which restarts the
 * fade.
 */
using UnityEngine;

public class ChangeColor : MonoBehaviour {
	
	public Color[] showColor;
	public int indext;
	public SkinnedMeshRenderer showMesh;
	public float speed = 1;
	
	[ContextMenu ("GetColor")]
	void GetColor ()
	{
		showColor[indext] = showMesh.material.GetColor("_TintColor");
	}
	
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		CheckColor();
	}
	
	void CheckColor ()
	{
		Color nowColor = showMesh.material.GetColor("_TintColor");
		nowColor = Color.Lerp(nowColor, showColor[1], Time.deltaTime * speed);
		showMesh.material.SetColor("_TintColor", nowColor);
	}
	
	public void Show ()
	{
		showMesh.material.SetColor("_TintColor", showColor[0]);
	}
}
