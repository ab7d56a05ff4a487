/*
 * At start, compares today's year, month and day with endDate and loads the Try scene once today
 * is past it.
 */
using UnityEngine;

public class LockDate : MonoBehaviour {

	//结束时间年月日
	public int[] endDate;

	// Use this for initialization
	void Start () {
		CheckDate();
	}
	
	// Update is called once per frame
	void Update () {
	}


	/// <summary>
	/// 检测日期是
	/// </summary>
	private void CheckDate()
	{
		int[] nowDate=new int[3];
		nowDate[0]=System.DateTime.Now.Year;
		nowDate[1]=System.DateTime.Now.Month;
		nowDate[2]=System.DateTime.Now.Day;
		// Fields are compared from year down to day. The first field that differs decides the
		// result, and an equal date stays in the current scene. endDate needs three entries.
		for(int i=0;i<nowDate.Length;i++)
		{
			if(nowDate[i]>endDate[i])
			{
				Application.LoadLevel("Try");
				break;
			}

			if(nowDate[i]<endDate[i])
			{
			break;
			}
		}
	}

}
