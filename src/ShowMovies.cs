/*
 * Pauses the game and plays an intro movie on levels 0 and 1 as soon as the object wakes, and
 * enables stopAll while it plays. MovieEnd disables the collider, sets the time scale back to 1
 * and raises MovieEndEvent for any listeners.
 */
using UnityEngine;

public class ShowMovies : MonoBehaviour {

	public delegate void MovieEndDelegate();
	public event MovieEndDelegate MovieEndEvent;



	public Collider stopAll;

	void Awake()
	{
		CheckShow();
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// 检查动画是否显示
	/// </summary>
	private void CheckShow()
	{	
		switch(ZGameClass.level)
		{
		case 0:
			Time.timeScale=0;
			stopAll.enabled=true;
			ZDK.MoviePlay("Show_0","0");
			break;
		case 1:
			Time.timeScale=0;
			stopAll.enabled=true;
			ZDK.MoviePlay("Show_1","0");
			break;			
		}
	}



	/// <summary>
	/// 动画播放完成.
	/// </summary>
	public void MovieEnd()
	{
		stopAll.enabled=false;
		Time.timeScale=1;
		if(MovieEndEvent!=null)
		{
			MovieEndEvent();
		}
	}
}
