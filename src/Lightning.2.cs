/*
 * Keeps a pool of lightning panels and flashes them at random sideways offsets for a set time.
 * Start instantiates lightningCount copies of the prefab and adds a LightningPanel to each copy.
 * StartShowLightning runs the ShowLightning coroutine, which moves every panel to within plus or
 * minus range of this object and plays a sound each round. When the time runs out it switches all
 * panels off.
 */
using System.Collections;
using UnityEngine;

public class Lightning : MonoBehaviour
{
	public int lightningCount;//闪电组数量

	public float range;

	public GameObject lightningPrefab;

	public LightningPanel[] lightnings;

	// Use this for initialization
	void Start () {

		//建立
		lightnings=new LightningPanel[lightningCount];
		for(int i=0;i<lightnings.Length;i++){
			GameObject newObject=(GameObject)Instantiate(lightningPrefab,this.transform.position,lightningPrefab.transform.rotation);
			lightnings[i]=newObject.AddComponent<LightningPanel>();
		}
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnDrawGizmos()
	{
		Gizmos.color=Color.yellow;
		// The two yellow spheres mark the ends of the strike band, range units to the left and to
		// the right of this object.
		Gizmos.DrawWireSphere(this.transform.position-new Vector3(range,0,0),1);
		Gizmos.DrawWireSphere(this.transform.position+new Vector3(range,0,0),1);
	}

	public void StartShowLightning(float ShowTime)
	{
		// The coroutine is started by name so ShowTime reaches it as its single argument. The
		// panels are created in Start, so Start must have run before this is called.
		StartCoroutine("ShowLightning",ShowTime);
	}

	/// <summary>
	/// 显示闪电 
	/// </summary>
	/// <param name="ShowTime">闪电显示时间</param>
	/// <return>IEnumerator</return>
	public IEnumerator ShowLightning(float ShowTime)
	{
		float endTime=Time.time+ShowTime;

		while (Time.time < endTime) {
			for(int i=0;i<lightningCount;i++)
			{
				// Each panel waits 0.01 seconds before it moves. With lightningCount 3, one round
				// takes about 0.04 seconds, counting the pause after the sound.
				yield return new WaitForSeconds(0.01f);
				float randomP=Random.Range(-range,range);
				lightnings[i].Show(this.transform.position+new Vector3(randomP,0,0));
			}
			ZSound.zSound.PlaySound("Lightning_06",false,SourceType.Instance);
			yield return new WaitForSeconds(0.01f);
		}

		for(int i=0;i<lightningCount;i++)
		{
			lightnings[i].EndShow();
		}
	}



}
