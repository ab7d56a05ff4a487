/*
 * Test behaviour. With isTurn set, it turns about z at speed degrees per second; the sign depends
 * on whether the target is within 90 degrees of its right axis. With isAround set, it orbits the
 * target. T1 uses reflection to check whether tt2's type implements an interface named TT.
 */
using UnityEngine;

public class TryF : MonoBehaviour {


	public MonoBehaviour tt2;
	//测试用文件
	/// <summary>
	/// 代理.
	/// </summary>
	public delegate void Myfunction();

	public GameObject ToObject;
	public bool isTurn;
	public bool isAround;
	public float speed;
	public bool isTryState;
	//可使用状态0 
	public int turnState;

	public GameObject[] loadPre;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// turnState 0 gives false; any other value gives true. The flag is refreshed every frame.
		isTryState=turnState!=0;

		//P2 指向目前位置
		if(isTurn)
		{
			Vector3 ToVector3=ToObject.transform.position-transform.position;
			Vector3 NowVector3=transform.TransformDirection(Vector3.right);
			float NowAngle=Vector3.Angle(ToVector3,NowVector3);

			if(NowAngle<90)
			{
				transform.Rotate(Vector3.forward,-Time.deltaTime*speed);
			}
			else
			{
				transform.Rotate(Vector3.forward,Time.deltaTime*speed);
			}
		}


		//转圈转
		if(isAround)
		{
			transform.RotateAround(ToObject.transform.position,Vector3.forward,Time.deltaTime*speed);
		}
	}
	/// <summary>判断是否为可以使用状态0 或者其他状态</summary>
	private int n=1;

	private void TryLoad()
	{
		
	}


	[ContextMenu("TryToSuccess")]
	private void TryToSuccess()
	{
		int haveSum=1;
		// Adds 0 through 22 to a starting value of 1 and prints 254.
		for(int i=0;i<23;i++)
		{
			haveSum=haveSum+i;
		}
		print(haveSum);

	}

	
	public void GameEnd()
	{
	}

	[ContextMenu("Test")]
	private void test()
	{
	}

	#region 是否发生碰撞.
	public void T1(int State)
	{
		System.Type interfaceType=(tt2.GetType()).GetInterface("TT");
		if(interfaceType!=null)
		{
		}
		else
		{
			print("Null");
		}
	}
	#endregion



	void OnDrawGizmos()
	{
		Gizmos.DrawWireSphere(this.transform.position,0.5f);
	}

}
