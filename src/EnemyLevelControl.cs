/*
 * Reads this level's type from LevelOptation. Only level three uses the follower: after 2 seconds
 * the camera shows followObject for 2 seconds, and during play it drifts along x toward the
 * player. The follower's distance to the player drives the frequency of every showSprite. On other
 * levels followObject is hidden. playerObject comes from the first spawned player when sceneStart
 * raises startPlayerEvent. The enemy-squad methods spawn prefabs in a line, steer them by distance
 * bands and trigger timed attacks.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class EnemyLevelControl : MonoBehaviour
{
    public LevelType levelType;
    public GameObject[] enemyObjectPrefabs;
    public List<PositionMove> enemyPosition = new List<PositionMove>();
    public float moveSpeed;
    public GameObject playerObject;
    public SceneStart sceneStart;
    public bool isMove;
    public float attackInterval;
    public float nextAttackTime;
    public CameraMove cameraMove;
    public ShowSprite[] showSprite;
    public GameObject followObject;
    public float toDistance;


    void Awake()
    {
        levelType = LevelOptation.LevelTypes[ZGameClass.GetLevel()];
        // Subscribing in Awake means the handler is registered before the scene's players start.
        sceneStart.startPlayerEvent += StartEvent;
    }

    private void StartEvent(int[] State)
    {
        playerObject = sceneStart.havePlayrObject[0];
    }

    // Use this for initialization
    void Start()
    {
        if (levelType == LevelType.LevelThree)
        {
            StartCoroutine("WaitTimeStart");
        }
        else
        {
            followObject.SetActiveRecursively(false);
        }
    }

    IEnumerator WaitTimeStart()
    {
        yield return new WaitForSeconds(2f);
        cameraMove.ShowBoss(followObject, true);
        yield return new WaitForSeconds(2f);
        cameraMove.ShowBoss(false);
    }

    private void StartEnemy()
    {
        Vector3 interim = transform.position;
        // Spawns one enemy per entry, using each entry as a prefab index. They are placed 1 unit
        // apart toward negative x, starting at this object's position. Each one's EnemyControl is
        // disabled so this class drives it. This object is then parented to the first enemy, so at
        // least one entry is needed.
        int[] thisPlayers = LevelOptation.enemyLevel[ZGameClass.GetLevel()].players;
        for (int i = 0; i < thisPlayers.Length; i++)
        {
            GameObject instantiateObject = (GameObject)Instantiate(enemyObjectPrefabs[thisPlayers[i]]);
            PositionMove enPosition = instantiateObject.GetComponent<PositionMove>();
            enemyPosition.Add(enPosition);
            instantiateObject.transform.position = interim;
            interim.x += -1;
            EnemyControl enc = instantiateObject.GetComponent<EnemyControl>();
            if (enc)
            {
                enc.enabled = false;
            }
        }
        transform.parent = enemyPosition[0].gameObject.transform;
    }

    // Update is called once per frame
    void Update()
    {
        FollowMove();
    }

    private void EnemyMove()
    {
        // Beyond 10 the squad advances and drops its targets; within 10 it targets the first
        // player, retreats under 5 and stops between 5 and 7. At exactly 5, or from 7 to 10, it
        // keeps its previous velocity.
        toDistance = 0;
        toDistance = Vector3.Distance(transform.position, playerObject.transform.position);
        if (toDistance > 10)
        {
            isMove = true;
            SetVector(new Vector3(moveSpeed, 0, 0));
            for (int i = 0; i < enemyPosition.Count; i++)
            {
                enemyPosition[i].enermyObject = null;
            }
        }
        else
        {
            for (int i = 0; i < enemyPosition.Count; i++)
            {
                enemyPosition[i].enermyObject = sceneStart.havePlayrObject[0];
            }
        }
        if (toDistance < 5)
        {
            isMove = true;
            SetVector(new Vector3(-moveSpeed, 0, 0));
        }
        else if (toDistance < 7 && toDistance > 5)
        {
            isMove = false;
            SetVector(new Vector3(0, 0, 0));
        }
        Move();
        CheckDistance(toDistance);
    }

    private void FollowMove()
    {
        if (levelType != LevelType.LevelThree)
            return;
        if (ZGameClass.GameState != GameState.Playing)
            return;
        toDistance = 0;
        toDistance = Vector3.Distance(followObject.transform.position, playerObject.transform.position);
        Vector3 interim = followObject.transform.position;
        // Only x changes, by up to 2 units per second toward the player; y and z stay put.
        interim.x += (playerObject.transform.position - followObject.transform.position).normalized.x * Time.deltaTime * 2;
        followObject.transform.position = interim;
        CheckDistance(toDistance);
    }

    private void CheckDistance(float Distance)
    {
        // Beyond 30 units the frequency is 0; closer, it comes from ZMathf.FloatToFloat with the
        // bounds 30, 7, 1 and 5.
        if (Distance > 30)
        {
            SetSprite(0);
        }
        else
        {
            float indext = ZMathf.FloatToFloat(30.0f, 7.0f, 1.0f, 5.0f, Distance);
            SetSprite(indext);
        }
    }

    private void SetSprite(float StateIndext)
    {
        for (int i = 0; i < showSprite.Length; i++)
        {
            showSprite[i].SetFrequency(StateIndext);
        }
    }

    private void SetVector(Vector3 State)
    {
        for (int i = 0; i < enemyPosition.Count; i++)
        {
            enemyPosition[i].SetVelocity(VelocityType.Set, State, "SetVector");
        }
    }

    private void Move()
    {
        for (int i = 0; i < enemyPosition.Count; i++)
        {
            // Passes each enemy's stored moveVelocity to its controller's Move.
            enemyPosition[i].controller.Move(enemyPosition[i].moveVelocity);
        }
    }

    private void CheckAttack()
    {
        // Orders every enemy to attack at most once per attackInterval.
        if (Time.time > nextAttackTime)
        {
            nextAttackTime = Time.time + attackInterval;
            for (int i = 0; i < enemyPosition.Count; i++)
            {
                enemyPosition[i].SetPositionMove(AnimationType.Attack);
            }
        }
    }
}
