/*
 * Runs timed enemy waves on defence levels and pays out gold once they are cleared. Awake reads
 * the level type and wave list from LevelOptation and subscribes to HitTypeMoveEvent. While
 * ZGameClass.GameState is 1, Update starts each wave when its timer runs out, refreshes the wave
 * and countdown texts, ends timed building defence and checks for the end. Enemies come from a
 * pool: inactive ones with the same StateIndext are reused, and new ones are instantiated
 * otherwise.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DefendLevel : MonoBehaviour
{
	public LevelType levelType;
	public GameObject[] enemyObjectPrefabs;
	public SceneStart sceneStart;
	public DefendList[] defendList;
	public float nextDefendTime;
	public int indext;
	public PlayerControl playerControl;
	public BuildingProperty buliding;
	public float defenseTime;
	public float defenseEndTime;
	public bool isDefense;
	public float defense;
	public GUICamera guiCamera;
	public Vector3 goldPosition;
	public Gold goldPrefabs;
	public AllEnemyControl allEnemyControl;
	protected bool isEnd;
	public CameraMove cameraMove;
	public float nextCheckTime;
	// Use this for initialization
	void Awake ()
	{
		levelType = LevelOptation.LevelTypes[ZGameClass.GetLevel()];
		if (levelType == LevelType.Defend)
		{
			defendList = LevelOptation.EnemyLists[ZGameClass.GetLevel()];
			playerControl.HitTypeMoveEvent += TypeMoveEvent;
		}
	}
	
	void Start ()
	{
	}
	// Update is called once per frame
	void Update ()
	{
		CheckDefend();
		
		if (levelType == LevelType.Defend)
		{
			cameraMove.cameraState = 0;
		}
	}
	public List<PositionMove> enemyPosition = new List<PositionMove>();
	void CheckDefend ()
	{
		if (levelType == LevelType.Defend && ZGameClass.GameState == GameState.Playing)
		{
			// StartDefend returns the wave's nextTime, so each wave sets the delay before the next
			// one. nextCheckTime keeps CheckEnd from firing for two seconds after a wave starts.
			if (Time.time > nextDefendTime && indext < defendList.Length)
			{
				nextDefendTime = Time.time + StartDefend(indext);
				nextCheckTime = Time.time + 2;
				indext ++;
				// indext has already been incremented here, so the first wave reads 1/N.
				guiCamera.defendIndext.text = ShowText.GetWave((int)ZGameClass.gameLanguage) + indext + "/" + defendList.Length;
			}
			if (Time.time > defenseEndTime && isDefense)
			{
				isDefense = false;
				buliding.defendMeshRenderer.enabled = false;
				buliding.defense -= defense;
			}
			int countTime = 0;
			// The remaining seconds are truncated, so with under one second left the countdown
			// text is cleared.
			if ((nextDefendTime - Time.time) > 0)
			{
				countTime = (int)(nextDefendTime - Time.time);
			}
			if (countTime != 0)
			{
				guiCamera.defendLevelShow.text = ShowText.GetDefendText((int)ZGameClass.gameLanguage, countTime);
			}else{
				guiCamera.defendLevelShow.text = string.Empty;
			}
			CheckEnd();
		}
	}
	
	void CheckEnd ()
	{
		// The end needs every wave started, an empty allEnemyControl.haveList and nextCheckTime
		// passed. isEnd makes the reward run only once.
		if (indext == defendList.Length && allEnemyControl.haveList.Count == 0 && !isEnd && Time.time > nextCheckTime)
		{
			isEnd = true;
			StartCoroutine(ShowGold(10));
		}
	}
	
	float StartDefend (int Indext)
	{
		//防守
		DefendList showDefendList = defendList[Indext];
		Vector3 startPosition = transform.position;
		for (int i = 0; i < showDefendList.intList.Length; i++)
		{
			PositionMove showMove = GetPosition(showDefendList.intList[i]);
			showMove.gameObject.SetActiveRecursively(true);
			showMove.transform.position = startPosition;
			showMove.GetComponent<CharacterController>().enabled = true;
			showMove.GetComponent<EnemyControl>().RestartShow();
			showMove.isControlTargetMove = true;
			showMove.playerState = PlayerState.Destination;
			// Each enemy in a wave starts one unit further along x than the one before.
			startPosition.x+= 1;
		}
		return showDefendList.nextTime;
	}
	
	public PositionMove GetPosition (int Indext)
	{
		for (int i = 0; i < enemyPosition.Count; i++) {
			PlayersProperty playersProperty = enemyPosition[i].GetComponent<PlayersProperty>();
			// Only inactive instances are reused, and only when their StateIndext equals the
			// prefab index asked for.
			if (!playersProperty.gameObject.active)
			{
				if (Indext == playersProperty.StateIndext)
				{
					return enemyPosition[i];
				}
			}
		}
		GameObject thisEnemyObject = Instantiate(enemyObjectPrefabs[Indext]) as GameObject;
		PositionMove showMove = thisEnemyObject.GetComponent<PositionMove>();
		enemyPosition.Add(showMove);
		return showMove;
	}
	
	public void TypeMoveEvent ()
	{
		Debug.Log("TypeMoveEvent");
		for (int i = 0; i < sceneStart.havePlayerProperty.Length; i++) {
			if (!sceneStart.havePlayerProperty[i].isDie)
			{
				// Calls ChangeHp(10) on every player that is not dead.
				sceneStart.havePlayerProperty[i].ChangeHp(10);
			}
		}
	}
	
	void OnDrawGizmos ()
	{
		Gizmos.color = Color.blue;
		Gizmos.DrawWireSphere(goldPosition, 1);
	}
	
	public IEnumerator ShowGold (int Count)
	{
		for (int i = 0; i < Count; i++) {
			Gold newGold = Instantiate(goldPrefabs) as Gold;
			float randomX = Random.Range(-1f, 1f);
			newGold.transform.position = goldPosition + new Vector3(randomX, 0, 0);
			newGold.DefendState();
			newGold.toObject = sceneStart.havePlayrObject[0].gameObject;
			yield return new WaitForSeconds(Random.Range(0.3f, 0.5f));
		}
		yield return new WaitForSeconds(3);
		guiCamera.GameEnd(3);
	}
}
