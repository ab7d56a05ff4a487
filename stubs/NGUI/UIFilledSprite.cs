// Stand-in for the NGUI-style UI library's filled sprite: a UISprite that keeps its fill amount.
using UnityEngine;

public class UIFilledSprite : UISprite
{
	public float fillAmount = 1f;
}
