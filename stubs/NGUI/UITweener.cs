// Stand-in for the NGUI-style UI library's tweens (TweenPosition, TweenScale, TweenRotation): Play(forward) runs
// the tween over `duration` seconds of unscaled frame time (UI tweens ignore Time.timeScale) towards `to`
// (forward) or back towards `from`, and ends exactly there.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float duration = 0.3f;

	float factor;
	int direction;

	public void Play(bool forward)
	{
		direction = forward ? 1 : -1;
		enabled = true;
	}

	protected void Update()
	{
		if (direction == 0) return;
		factor += direction * (duration > 0f ? Engine.FrameTime / duration : 1f);
		if (factor >= 1f || factor <= 0f)
		{
			factor = factor >= 1f ? 1f : 0f;
			direction = 0;
		}
		Sample(factor);
	}

	protected abstract void Sample(float f);
}
