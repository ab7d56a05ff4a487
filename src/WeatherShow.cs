/*
 * Picks at random at most one weather particle system when the object starts, enabling and playing
 * it and disabling every other entry of showSystem.
 */
using UnityEngine;

public class WeatherShow : MonoBehaviour
{
	public ParticleSystem[] showSystem;
	
	
	// Use this for initialization
	void Start ()
	{
		StartShow();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	
	void StartShow()
	{
		int ShowIndext = -1;
		
		// Under 0.7 picks nothing, 0.7 to 0.9 picks entry 0, 0.9 to below 1 picks entry 1; -1
		// matches no index, so all are disabled.
		float ShowValue = Random.Range(0f, 1f);
		
		if (ShowValue < 0.7f)
		{
			
		}
		else
		{
			if (ShowValue < 0.9f)
			{
				ShowIndext = 0;
			}
			else
			{
				if (ShowValue < 1f)
				{
					ShowIndext = 1;
				}
			}
		}
		
		for (int i = 0; i < showSystem.Length;i ++ )
		{
			if (i == ShowIndext)
			{
				showSystem[i].gameObject.SetActiveRecursively(true);
				showSystem[i].Play();
			}
			else
			{
				showSystem[i].gameObject.SetActiveRecursively(false);
			}
		}
		
		
	}
}
