/*
 * Plays a firework particle burst with a random sound at random points around this object until
 * endShowTime passes. A win reported through GUICamera's end-game event sets that end a million
 * seconds ahead, so the bursts effectively keep going.
 */
using UnityEngine;

public class RandomShowFireworks : MonoBehaviour
{
	public float range = 1f;
	public float intervalTime = 0.5f;
	public float endShowTime;
	protected float showTime;
	public ParticleSystem showParticle;
	public GUICamera guiCamera;
	//---------------------------//
	void OnDrawGizmos()
	{
		Gizmos.DrawWireSphere(transform.position, range);
	}
	void Start()
	{
		if (guiCamera != null)
		{
			guiCamera.TagWinGameEndEvent += new GUICamera.TagWinGameEndDelegate(GameEnd);
		}
	}
	void Update()
	{
		if (Time.time < endShowTime)
		{
			// showTime counts up between bursts and must exceed intervalTime, so with 0.5 a burst
			// fires about every half second.
			if (showTime > intervalTime)
			{
				showTime = 0;
				float nowX = Random.Range(-range, range);
				float nowY = Random.Range(-range, range);
				Vector3 nowVector = transform.position + new Vector3(nowX, nowY, 0);
				showParticle.transform.position = nowVector;
				showParticle.Play();

				// The integer overload of Random.Range excludes its upper bound, so the sound
				// suffix runs from 0 to 4.
				int rand = Random.Range(0, 5);
				ZSound.zSound.PlaySound("Firework Explosion " + rand, false, SourceType.FX);
			}
			showTime += Time.deltaTime;
		}
	}
	public void SetShow(int StateTime)
	{
		endShowTime = Time.time + StateTime;
	}
	public void GameEnd(int State)
	{
		print("GamenEnd:" + State);
		if (State == (int)GameStateType.Win)
		{
			SetShow(1000000);
		}
	}
}
