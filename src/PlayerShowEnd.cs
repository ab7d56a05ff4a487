/*
 * Spawns a row of prefabs behind this object when SceneStart raises its start-player event, then
 * slides the whole group along x toward a target point. Each spawned object is parented here, so
 * moving this transform moves them all. On reaching the target, the group jumps back to the start
 * point's x, and the slide begins again while isShow stays set.
 */
using UnityEngine;

public class PlayerShowEnd : MonoBehaviour
{
	//场景开始播放特效
	public SceneStart sceneStart;
	public GameObject[] playerShowPrefab;
	public GameObject[] showPoint;
	public bool isShow;
	public float moveSpeed = 0.5f;
	public float distance = 0.2f;
	//---------------------------//
	void Awake()
	{
		if (sceneStart)
		{
			sceneStart.startPlayerEvent += new SceneStart.StartPlayerDelegate(StartPlayerShow);
		}
	}
	void Update()
	{
		IsShowMove();
	}
	void IsShowMove()
	{
		if (isShow)
		{
			Vector3 nowVector = transform.position;
			Vector3 moveV = showPoint[(int)FlyDistanceObject.GoldPoint].transform.position - transform.position;
			if (Mathf.Abs(moveV.x) < 0.1f)
			{
				print("To_0");
				Vector3 endV = transform.position;
				endV.x = showPoint[(int)FlyDistanceObject.Start].transform.position.x;
				transform.position = endV;
			}
			else
			{
				moveV = moveV.normalized;
				nowVector.x += moveV.x * Time.deltaTime * moveSpeed;
				transform.position = nowVector;
			}
		}
	}
	public void StartPlayerShow(int[] State)
	{
		for (int i = 0; i < State.Length; i++)
		{
			GameObject nowShowObject = (GameObject)Instantiate(playerShowPrefab[State[i]], transform.position, transform.rotation);
			Vector3 nowVector = nowShowObject.transform.position;
			// Offsets grow by distance per index: with distance 0.2 the first object sits 0.2 to
			// the left and the third sits 0.6 to the left.
			nowVector -= new Vector3(distance * (i + 1), 0, 0);
			nowShowObject.transform.position = nowVector;
			nowShowObject.transform.parent = transform;
		}
	}
}
