// Stand-in for the packed-sprite animation component (a sprite-sheet animator): nothing is drawn; it keeps the
// name of the animation that plays.
using UnityEngine;

public class PackedSprite : MonoBehaviour
{
	// The animation playing now, or null when stopped.
	public string PlayingAnim { get; private set; }

	public void PlayAnim(string name) { PlayingAnim = name; }

	public void StopAnim() { PlayingAnim = null; }
}
