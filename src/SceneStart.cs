/*
 * Spawns the player's chosen units at this object, registers them with the player controller and
 * camera, and reports the spawned list through startPlayerEvent. Every frame, UpdateHP adds up
 * health by unit type and sends one ratio per type to the GUI.
 */
using UnityEngine;

public class SceneStart : MonoBehaviour {
	
	public delegate void StartPlayerDelegate( int[] State);
	/// <summary>
	/// Raised once at the end of Main, so a subscriber must be attached before Start runs, or
	/// invoking the event with none throws.
	/// </summary>
	public event StartPlayerDelegate startPlayerEvent ;
	
    public GUICamera guiCamera;
    public int[] PlayerCount;
    public GameObject[] playerPrefabs;
	public PlayerControl playerControl;
    public CameraMove cameraMove;
    public int playerLayer;
    public GameObject[] havePlayrObject;
	public PlayersProperty[] havePlayerProperty;
    public ShowSay showSay;
	public PositionMoveFlag positionMoveFlag;
    public ParticleSystem attackParticle;
    public ShowGUIText showGUIText;
    
    // Use this for initialization
    
    void Main(){
        PlayerCount = LevelOptation.playerlevel[ZGameClass.GetLevel()].players;
        // The roster comes from the selected player list; level 0 always uses prefabs 0 and 1.
        PlayerCount = new int[ZGameClass.haveSelectPlayerList.Count];
        for(int index = 0; index < ZGameClass.haveSelectPlayerList.Count;index++){
            PlayerCount[index] = ZGameClass.haveSelectPlayerList[index];
        }
        
        
        if(ZGameClass.level == 0){
            PlayerCount = new int[]{0,1};
        }

		havePlayrObject = new GameObject[PlayerCount.Length] ;
		havePlayerProperty = new PlayersProperty[PlayerCount.Length];
        StartPlayer(PlayerCount);
        playerLayer = 8;
		// Raised after spawning so listeners can rely on havePlayrObject and havePlayerProperty
		// being filled.
		startPlayerEvent( PlayerCount) ;
    }
    void Start () {
    	Main();
    }
    
    // Update is called once per frame
    void Update () {
        UpdateHP();
    }
    /// <summary>
    /// Adds up hp and maxHp per prefab index (playerIndext), which must be below 4. Example: two
    /// units of prefab 1 at 30/50 and 20/50 report 50/100 = 0.5 to slot 1. Slots with no units are
    /// skipped, which avoids dividing by zero.
    /// </summary>
    public void UpdateHP(){
        float[] nowMaxHp = new float[4];
        float[] nowHp = new float[4];
        for(int index = 0; index < havePlayerProperty.Length; index++){
            int nowIndext = havePlayerProperty[index].playerIndext;
            nowMaxHp[nowIndext] += havePlayerProperty[index].maxHp;
            nowHp[nowIndext] += havePlayerProperty[index].hp;
        }
        for(int index = 0; index < nowMaxHp.Length; index++){
            if(nowMaxHp[index] > 0){
                guiCamera.SetPlayerShowValue(index, nowHp[index] / nowMaxHp[index]);
            }
        }
    }
	public void StartPlayer(int[] StatePlayerCount){
		GameObject[] nowGameObject = new GameObject[StatePlayerCount.Length];
		playerControl.positionMove = new PositionMove[StatePlayerCount.Length];
		for(int index = 0; index < StatePlayerCount.Length;index++){
            Vector3 nowCreateVector = transform.position  ;
            float NowXAdd =  Random.Range(-3f ,3f);
            float NowZAdd = Random.Range(0f,0.5f);
            // The first unit spawns exactly at this position. The rest are scattered up to 3 units
            // in x and pushed 0.1 to 0.6 units back in z.
            if(index == 0){
                NowXAdd = 0;
            }else{
                nowCreateVector.z += NowZAdd;
            }
            nowCreateVector.x += NowXAdd;
            
            if(index != 0){
                nowCreateVector += new Vector3(0f,0,1f  / 10);
            }
            
			GameObject nowObject = Instantiate(playerPrefabs[StatePlayerCount[index]],nowCreateVector ,transform.rotation) as GameObject;
			PositionMove nowPositionMove = nowObject.GetComponent<PositionMove>();
			playerControl.positionMove[index] = nowPositionMove;
			playerControl.AddPositionMove(nowPositionMove);
			nowPositionMove.SetPlayerControl(playerControl);
			
			// Only the first unit is followed by the camera, with an offset chosen by level type.
			if(index == 0){
				switch(LevelOptation.LevelTypes[ZGameClass.GetLevel()]){
				case LevelType.FlagBattle:
					cameraMove.SetTarget(nowPositionMove, new Vector3(5,0,0) );
					break;
				case LevelType.Normal:
					cameraMove.SetTarget(nowPositionMove,new Vector3(0,0,0));
					break;
				default:
					cameraMove.SetTarget(nowPositionMove);
					break;
				}
			}
			// Each new unit ignores collisions with every unit spawned before it, so teammates
			// never push one another.
			for(int spaceIndex = 0; spaceIndex < nowGameObject.Length; spaceIndex++){
				if(nowGameObject[spaceIndex] != null){
					Physics.IgnoreCollision(nowObject.GetComponent<Collider>(),nowGameObject[spaceIndex].GetComponent<Collider>());
				}
			}
			nowGameObject[index] = nowObject;
			havePlayrObject[index] = nowObject;
			havePlayerProperty[index] = nowObject.GetComponent<PlayersProperty>();
			// Tagged with its prefab index, which UpdateHP uses to group health.
			havePlayerProperty[index].playerIndext = StatePlayerCount[index];
			if(index == 0){
				positionMoveFlag = nowObject.GetComponent<PositionMoveFlag>();
			}
			nowObject.GetComponent<PositionMove>().SetSceneStart(this);

		}
    }
	
	/// <summary>
	/// Relies on the first unit carrying a PositionMoveFlag component.
	/// </summary>
	public GameObject GetNearEnermy(){
		return positionMoveFlag.GetNearEnemy();
	}
}
