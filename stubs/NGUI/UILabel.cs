// Stand-in for the NGUI-style UI library's text label: keeps its text and colour (nothing is drawn).
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
	public Color color = Color.white;
}
