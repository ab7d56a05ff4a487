// Stand-in for the NGUI-style UI library's slider: keeps its value.
using UnityEngine;

public class UISlider : MonoBehaviour
{
	public float sliderValue = 1f;
}
