// Stand-in for the NGUI-style UI library's sprite widget: keeps its colour and alpha (nothing is drawn).
using UnityEngine;

public class UISprite : MonoBehaviour
{
	public Color color = Color.white;

	public float alpha
	{
		get { return color.a; }
		set { color.a = value; }
	}
}
