/*
 * Hit effect: Show moves changObject to a random showPoint, then Update fades this mesh's alpha
 * and grows it from startScale to startScale*toScale. Nothing animates while startShow is false.
 */
using UnityEngine;

public class ChangeShow : MonoBehaviour 
{
	public MeshRenderer mesh;
	public float showTime = 1;
	public float showTimeCount;
	public bool startShow = true;
	public float reduceCount;
	
	public GameObject[] showPoint;
	public int showCount;
	
	public GameObject changObject;
	
	public Vector3 startScale;
	
	public float toScale;
	public ParticleSystem showEmit;
	
	protected float hitTime;
	void Start()
	{
		mesh = GetComponent<MeshRenderer>();
		startScale = transform.localScale;
		
		if(!startShow)
		{
			SetShow(false);
		}
		
			
	}
	
	void Update()
	{
		if(!startShow)
		{
			return;
		}
		if(showTimeCount>=0)
		{
			// Alpha falls from showTime at reduceCount per second, so showTime 1 and reduceCount 2
			// fade out in 0.5 s.
			showTimeCount -= Time.deltaTime*reduceCount;
			Color Temp = mesh.material.color;
			Temp.a = showTimeCount;
			mesh.material.SetColor("_Color",Temp);
		}
		
		// The factor 10 makes the growth finish 0.1 s after Show.
		transform.localScale =	Vector3.Lerp(startScale,startScale*toScale,(Time.time - hitTime)*10);

		
	}
	
	public void Show()
	{
		transform.localScale = startScale;
		showTimeCount = showTime;
		
		RandomShow();
		hitTime = Time.time;
	}
	
	public void SetShow(bool State)
	{
		if(!State)
		{
			transform.localScale = new Vector3(0,0,0);
		}
	}
	
	void RandomShow()
	{
		int RandomInt = Random.Range(0,showPoint.Length);
		// Rerolls until the point differs from the last one, unless there is only one point.
		while(RandomInt == showCount && startShow && showPoint.Length > 1)
		{
			RandomInt = Random.Range(0,showPoint.Length);
		}
		
		changObject.transform.position = showPoint[RandomInt].transform.position;
		changObject.transform.rotation = showPoint[RandomInt].transform.rotation;
		
		showEmit.Play();
		
		showCount = RandomInt;
	}
}
