/*
 * Waits yiedTime seconds after Start, then loads the Game scene once through ZGameClass.LoadScene.
 * On the first launch it saves fresh unlock strings, zero gold, and both sound settings switched
 * on.
 */
using UnityEngine;

public class ZLogo : MonoBehaviour
{
	public float yiedTime;
	public bool isLoad;


	protected float toTime;
	public float showTime;

	public string levelUnlock;
	public string ferverUnlock;
	public bool IsOnce;

	public int allLevelCount;

	private void Awake()
	{
	}

	public virtual void Start()
	{
		toTime = Time.time + yiedTime;

		levelUnlock = ZGameClass.GetLevelUnlock();

		if (ZGameClass.GetIsOnce())
		{
			levelUnlock = "1";
			ferverUnlock = "0";
			Once();

			ZGameClass.SetIsOnce( true );
		}
	}

	/// <summary>
	/// Builds strings of allLevelCount + 1 digits: "1" then zeros for levels, and all zeros for
	/// fever mode. An allLevelCount of 3 gives "1000" and "0000".
	/// </summary>
	private void Once()
	{
		for (int i = 0; i < allLevelCount; i++)
		{
			levelUnlock += "0";
			ferverUnlock += "0";
		}

		ZGameClass.SetLevelUnlock( levelUnlock );
		ZGameClass.SetFerverUnlock( ferverUnlock );
		ZGameClass.SetGold( 0 );
		PlayerPrefs.SetInt( "BgState", 1 );
		PlayerPrefs.SetInt( "FxState", 1 );
	}

	public virtual void Update()
	{
		showTime = Time.time;
		// isLoad makes sure the scene load is started only once, even though Update keeps running.
		if (Time.time > toTime && !isLoad)
		{
			ToScene();
			isLoad = true;
		}

	}

	public virtual void ToScene()
	{
		ZGameClass.shopShowPanel = 0;

		ZGameClass.LoadScene( "Game" );
	}

}
