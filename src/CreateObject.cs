/*
 * Makes a character throw out the prefabs listed in haveIndext once it has been harmed. Harm,
 * hooked to HarmEvent, sets isStart. After that, while the character is alive, every intervalTime
 * seconds it plays a Create animation, spawns the next prefab at objectStart, launches it upward
 * and scales it in. It stops after the last index. Between spawns it loops a Normal animation.
 */
using UnityEngine;

public class CreateObject : MonoBehaviour {

	public PlayersProperty playerProperty;
	public float intervalTime;
	public float nextCreateTime;
	public GameObject[] objectPrefabs;
	public int[] haveIndext;
	public GameObject objectStart;
	public int createIndext;
	public bool isStart;
	public bool isEnd;
	
	// Use this for initialization
	void Start ()
	{
		if (playerProperty == null)
		{
			playerProperty = GetComponent<PlayersProperty>();
		}
		
		playerProperty.HarmEvent += Harm;
	}
	
	// Update is called once per frame
	void Update ()
	{
		CreateObjects();
		if (!playerProperty.ani.isPlaying)
		{
			// Animation names carry harmIndext + 1, so harmIndext 0 plays Normal1 and Create1.
			ZGameClass.Play(playerProperty.ani, true, "Normal" + (playerProperty.harmIndext + 1));
		}
	}
	
	public void CreateObjects ()
	{
		if (!playerProperty.isDie && isStart && !isEnd)
		{
			if (Time.time > nextCreateTime)
			{
				if (haveIndext.Length > 0)
				{
					ZGameClass.Play(playerProperty.ani, false, "Create" + (playerProperty.harmIndext + 1));
					nextCreateTime = Time.time + intervalTime;
					GameObject nowObject = Instantiate(objectPrefabs[haveIndext[createIndext]]) as GameObject;
					PositionMove showCreate = nowObject.GetComponent<PositionMove>();
					if (showCreate)
					{
						showCreate.SetVelocity(VelocityType.Upper, new Vector3(0, 9, 0), "CreateObject");
					}
					nowObject.transform.position = objectStart.transform.position;
					nowObject.AddComponent<ChangeScale>().StartShow();
					if (createIndext < haveIndext.Length - 1)
					{
						createIndext ++;
					}else{
						isEnd = true;
					}
				}
			}
		}
	}
	
	public void Harm (float StateHarm)
	{
		isStart = true;
	}
}
