// Stand-in for the NGUI-style UI library's rotation tween: turns transform.localRotation from the Euler angles
// `from` to `to`.
using UnityEngine;

public class TweenRotation : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void Sample(float f)
	{
		transform.localRotation = Quaternion.Lerp(Quaternion.Euler(from), Quaternion.Euler(to), f);
	}
}
