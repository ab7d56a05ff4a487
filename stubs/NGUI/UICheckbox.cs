// Stand-in for the NGUI-style UI library's checkbox: keeps its state.
using UnityEngine;

public class UICheckbox : MonoBehaviour
{
	public bool isChecked = true;
}
