/*
 * Side-scrolling camera that follows flogPlayer along x, keeping the gap the target had at
 * SetTarget, or pans toward a boss object while isShowBoss is set. Each frame it also picks an
 * orthographic size, maxSize when the target has a near enemy and minSize otherwise, and eases
 * toward it. SetTarget must run before the first Update, since following and size checks read
 * flogPlayer.
 */
using UnityEngine;

public class CameraMove : MonoBehaviour {
	public PositionMove flogPlayer;
	
	public Vector3 offset;
	
	public Camera camera;
	
	public int cameraState;
	//摄像机跟随速度
	public float movesSpeed;
	
	private Vector3 startPosition;
	
	private Vector3 targetStartPosition;
	
	private Vector3 toTargetDistance;
	
	public float maxSize = 10;
	public float minSize = 8;
	
	public float changeSpeed = 1;
	
	public GameObject bossShowObject;
	public bool isShowBoss;
	public float toBossSpeed;
	
	public float nextCheckSizeTime;
	
	public float cameraScale;
	//摄像机自适应
	public ZCameraAdaptation zCameraAdap;
	void Awake()
	{
		startPosition = transform.position;
		
		offset = new Vector3(0,0,0);
	}
	
	void Start()
	{
		cameraScale = 1;
	}
	
	void Update() {
		if(isShowBoss)
		{
			CameraShowBoss();
		}
		else
		{
			CheckCameraMove();
		}
		// Seeing an enemy holds cameraState at 0 for 5 s. Without one, the state becomes 1 on the
		// first frame after that hold ends.
		int CameraStateTemp = CheckSize();
		if(Time.time > nextCheckSizeTime)
		{
			if(CameraStateTemp == 0)
			{
				nextCheckSizeTime = Time.time + 5;
			}
			cameraState = CameraStateTemp;
			
		}
		ChangeCameraSize();
	}
	
	void CheckCameraMove()
	{
		// Camera start x 0, target x 5 at SetTarget and target now at 12 give a goal of x 7, or x
		// 5 when cameraState is 1. Only x moves.
		Vector3 ToVector = flogPlayer.transform.position - toTargetDistance;
		Vector3 ToVector1 = ToVector;
		if(cameraState==1)
		{
			ToVector1.x = ToVector.x - 2;
		}
		
		Vector3 TargetMove = new Vector3(ToVector1.x,transform.position.y,transform.position.z);
		
		transform.position =  Vector3.Lerp(transform.position,TargetMove,Time.deltaTime*movesSpeed);
		
	}
	
	void CameraShowBoss()
	{
		Vector3 ToVector = bossShowObject.transform.position-transform.position;
		// Pans only while the boss is more than 3 units away in x, at a speed proportional to that
		// distance.
		if(Mathf.Abs(ToVector.x)>3)
		{
			Vector3 ToVectorTarget = transform.position;
			ToVectorTarget.x += ToVector.x*Time.deltaTime*toBossSpeed;
			transform.position = ToVectorTarget;
		}
		
	}
	
	int CheckSize()
	{
		GameObject EnmerryObject = flogPlayer.GetNearEnemy();
		
		if(EnmerryObject == null)
		{
			return 1;
		}
			

		
		return 0;
	}
	
	void ChangeCameraSize()
	{
		
		float ToSize = 0;
		if(isShowBoss)
		{
			ToSize = 0;
		}
		switch(cameraState)
		{
		case 0:
			ToSize = maxSize;
			break;
		case 1:
			ToSize = minSize;
			break;
			
		}
		
		// Defend levels always use the wide size.
		if(LevelOptation.LevelTypes[ZGameClass.GetLevel()]==LevelType.Defend)
		{
			ToSize = maxSize*cameraScale;
		}
		
		camera.orthographicSize= Mathf.Lerp(camera.orthographicSize,ToSize*cameraScale,Time.deltaTime*changeSpeed);
	}
	
	public void SetTarget(PositionMove State)
	{
		SetTarget(State,new Vector3(0,0,0));
	}
	
	public void SetTarget(PositionMove State,Vector3 Offset)
	{
		offset = Offset;
		flogPlayer = State;
		
		targetStartPosition = State.transform.position + Offset;
		// startPosition comes from Awake, so the gap is measured from the camera's first position,
		// not its current one.
		toTargetDistance = targetStartPosition - startPosition;
		
	}
	
	public void ShowBoss(GameObject StateObject,bool IsShowBoss)
	{
		bossShowObject = StateObject;
		isShowBoss = IsShowBoss;
	}
	
	public void ShowBoss(bool IsShowBoss)
	{
		isShowBoss = IsShowBoss;
	}
}
