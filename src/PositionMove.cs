/*
 * Drives one side-scrolling unit's movement, attack timing and hit reactions through a small state
 * machine over playerState. Every push goes through SetVelocity into moveVelocity, which UsGravity
 * applies to the CharacterController each frame. Commands arrive through SetPositionMove, after a
 * random stagger, or by direct calls such as Attack, Move, Pata and Pon, and each one sets
 * playerState and a deadline in toNormalTime. Update applies gravity, ends timed-out states in
 * CheckMove, closes distance in CheckPediment and keeps spacing behind previousObject. LateUpdate
 * then steers to targetPosition, pins z and handles death. Trigger callbacks keyed by a FormName
 * fill the nearby-enemy lists and deal damage, and ShowAttackEmit displays that damage once.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

/// <summary>
/// Nearly every method is virtual so subclasses can replace single steps; Awake reads
/// ani.transform, and most methods read controller and playerProperty, so these must exist before
/// the first frame.
/// </summary>
public class PositionMove : ZMonoBehaviour {
    public ForwardPosition forwardPosition = ForwardPosition.Left;// 向前
    public MainCamera mainCamera;	// 主相機
    /// <summary>
    /// When true, SetVelocity and AdjustmentPosition print their inputs to the console; ArticleShow
    /// turns it on.
    /// </summary>
    public bool isTry = false;		// 是否在試玩
    public NpcType npcType = NpcType.None;	// 身份

    public PlayerState playerState;	// 自己狀態
    public PlayerControl playerControl;	// 所屬控制狀態
    public PlayersProperty playerProperty;	// 自己角色屬性

    public CharacterController controller; // 自己的CharacterController
    /// <summary>
    /// Gate for CheckMove and TargetMove: set true in Awake, set true again by an "Around" trigger
    /// on a Floor-tagged collider, and cleared only by ArticleShow.
    /// </summary>
    public bool isFloor = false;	// 是否在地上

    public SceneStart sceneStart;		// 場景中的初始化

    // 動畫和速度調整
    public Animation ani;	// 自己的ani
    /// <summary>
    /// Seconds the Colldier_Attack state lasts before CheckMove returns the unit to normal; Default
    /// replaces 0 with 1.
    /// </summary>
    public float AttackTime = 0;	// 攻擊動畫時間
    /// <summary>
    /// Seconds the attack colliders stay enabled after ToAttack, ended by the AttackColliderTime
    /// coroutine; it is set apart from AttackTime.
    /// </summary>
    public float colliderTime;		// 攻擊判定持續時間
    public float critAttackTime = 0;// 必殺動畫時間
    public float MoveTime = 0;	// 移動動畫時間
    public float pedimentTime = 0;	// 攻擊移動動畫時間
    public float errorTime = 0;	// 錯誤
    public float moveSpeed = 0;	// 移動速度

    public ColliderEnter colliderEnter;	// 碰撞事件
    public float attackSpacing = 1;		// 攻擊範圍(目標距離小於此時，才進行攻擊)
    /// <summary>
    /// Filled and emptied by the "Around" trigger with other-team GameObjects; Add runs on every
    /// enter and Remove takes out one occurrence on exit.
    /// </summary>
    public ArrayList haveEnermy = new ArrayList();	// 身邊有那些敵人，用在進入coolider偵測周圍敵人
    public ArrayList attackAroundEnermy = new ArrayList();	// 攻擊範圍的敵人，碰到一個攻擊一個
    /// <summary>
    /// Base reach at which CheckPediment switches from approaching to striking; each frame it is
    /// stretched by a random 0–25%.
    /// </summary>
    public float attackDistance = 0;	// 追逐攻擊距離
    public float critAttackDistance = 0;	// 必殺技攻擊距離
    /// <summary>
    /// Multiplier on moveSpeed for the lunge set by ToPedimentMove and PedimentSpace; 0 means the
    /// unit does not advance.
    /// </summary>
    public float moveToPediment = 0;// 移動攻擊
    public bool canMove = true;	// 是否可以移動
    /// <summary>
    /// Current target: refreshed from sceneStart for Player-tagged units, set by CheckEnemyObject
    /// otherwise, and used for the range checks and the contact strike.
    /// </summary>
    public GameObject enermyObject; // 攻擊目標
    /// <summary>
    /// Copies of the two lists' counts, refreshed every Update so they can be read as public
    /// fields.
    /// </summary>
    public int attackAroundEnermyCount = 0;		// attackAroundEnermy大小
    public int haveEnemyCount = 0;				// haveEnermy大小
    /// <summary>
    /// Time.time deadline after which CheckMove ends the current action; each timed action pushes
    /// it forward.
    /// </summary>
    public float toNormalTime = 0;	// 至少動作時間
    public ColliderEnter[] attackColldier;	// 攻擊範圍

    /// <summary>
    /// Working scale: seeded from the animation object's local scale in Awake, multiplied by
    /// ChangeScale, then written to this transform.
    /// </summary>
    public Vector3 tryScale;// 試玩顯示

    // 移動
    public Vector3 targetPosition;	// 目標位置，AI設定移動需要
    /// <summary>
    /// Velocity in units per second; UsGravity moves the controller by it each frame, and
    /// SetVelocity replaces one axis or all three.
    /// </summary>
    public Vector3 moveVelocity = Vector3.zero;	// 速度
    protected Vector3 previousMoveVelocity = Vector3.zero;	//保留前一次移動速度，像牆壁摩擦時需要
    public Vector3 startPosition = Vector3.zero;	// 初始位置
    public ParticleSystem attackEmitter = null;	// 攻擊特效
    /// <summary>
    /// Unit this one follows in KeepFormation and keeps clear of in PedimentSpace; null means no
    /// formation spacing.
    /// </summary>
    public GameObject previousObject = null;    // 保持前面的格式
    public float toPreviousObjectDistance = 0;	// 與前面的距離
    public GameObject nearObject = null;    // 周圍的人
    /// <summary>
    /// Damage returned by the last AttackEnemy call; -1 means nothing is pending, and
    /// ShowAttackEmit shows the value once and then resets it to -1.
    /// </summary>
    public float hurtHp = -1;		// 傷害數值，短暫停留
    public Vector3 previousPosition = Vector3.zero;	// 前次的位置
    /// <summary>
    /// Change in x since the previous Update; GetIsMove treats 0 as standing still.
    /// </summary>
    public float moveForwardPosition = 0;	// 移動方向
    /// <summary>
    /// Set by Fly and RetreatFly and cleared by CheckFlyState on landing; while it is true, lunges
    /// and step stops leave x velocity alone.
    /// </summary>
    public bool isFly = false;		// 是否飛起，重擊才飛起來
    // 說明中需要的
    public delegate void LightShowDelegate();
    /// <summary>
    /// Raised by LightShow after the unit has been launched.
    /// </summary>
    public event LightShowDelegate LightShowEvent;
    public bool isTeach = false;	// 是否為說明中
    public float nextCheckNormalState = 0;	// 下次檢查是否是normal狀態
    /// <summary>
    /// When true, ToNormal enters Move2 instead of Normal, so TargetMove keeps steering toward
    /// targetPosition.
    /// </summary>
    public bool isControlTargetMove = false;	// 控制是否需要移動到目標點

    /// <summary>
    /// When true, UsGravity neither adds gravity nor moves the controller.
    /// </summary>
    public bool isUsOther = false;	// 受控制中

    public string attackSound;	// 攻擊特效音效
    // Default method
    [ContextMenu("Default")]
    public override void Default() {
        playerProperty = GetComponent<PlayersProperty>();
        controller = GetComponent<CharacterController>();
        if (AttackTime == 0) {
            AttackTime = 1f;
        }
        if (critAttackTime == 0) {
            critAttackTime = 1.5f;
        }
        if (MoveTime == 0) {
            MoveTime = 2;
        }
        if (pedimentTime == 0) {
            pedimentTime = 1;
        }
        if (errorTime == 0) {
            errorTime = 3;
        }
        if (moveSpeed == 0) {
            moveSpeed = 2;
        }
        print("MovePosition : Default");
    }

    // Awake method
    public virtual void Awake() {
        if (colliderEnter != null) {
            colliderEnter.SctiptToMethod = this;
        }
        if (playerProperty == null) {
            playerProperty = GetComponent<PlayersProperty>();
        }
        tryScale = ani.transform.localScale;
        isFloor = true;

        startPosition = transform.position;
        mainCamera = FindObjectOfType(typeof(MainCamera)) as MainCamera;

    }

    // Start method
    public virtual void Start() {
        // ToNormal runs before the SceneStart lookup below, so on this first call the enemy check
        // happens only if sceneStart was already assigned.
        ToNormal();
        if (sceneStart == null) {
            sceneStart = FindObjectOfType(typeof(SceneStart)) as SceneStart;
        }
    }

    // Update method
    public virtual void Update() {
        haveEnemyCount = haveEnermy.Count;
        attackAroundEnermyCount = attackAroundEnermy.Count;

        UsGravity();	// 自定義重力(目標：obj們可以受控制移動)
        CheckFlyState();	// 檢查是否在飛行狀態

        CheckMove();	// 檢查動作是否結束
        CheckPediment();	// 循環檢查是否需要停止動作

        KeepFormation();	// 保持队形
        NormalMove();	// 平常的移動

        // x change after this frame's move; for example, previous x 3.0 and current x 3.1 give
        // 0.1.
        moveForwardPosition = transform.position.x - previousPosition.x;
        previousPosition = transform.position;
    }

    // LateUpdate method
    public virtual void LateUpdate() {
        TargetMove();	// 設定目標位置後，移動到目標位置
        KeepZ();	// 保持在同一個平面上

        // A dead unit in the air keeps its controller on with x zeroed so it still falls; once
        // grounded, the controller is switched off. With axis X, SetVelocity copies only x, so the
        // -1 in y is ignored.
        if (playerProperty.isDie
            && controller.isGrounded == false) {
            SetVelocity(VelocityType.X, new Vector3(0, -1, 0), "LateUpdate");
            if (controller.enabled == false) {
                controller.enabled = true;
            }
        } else if (playerProperty.isDie
            && true == controller.isGrounded) {
            if (controller.enabled == true) {
                controller.enabled = false;
            }
        }

        // Same X-only rule: horizontal motion stops while gravity keeps working.
        if (false == canMove) {
            SetVelocity(VelocityType.X, new Vector3(0, -1, 0)
                        , "CanMove");	// 不移動
        }
    }

    // 隨著前面的人移動
    public virtual void KeepFormation() {
        if (playerState == PlayerState.Normal) {
            if (null != previousObject) {
                toPreviousObjectDistance = Mathf.Abs(previousObject.transform.position.x - transform.position.x);
                Vector3 tempVelocity = new Vector3();

                if (transform.position.x > previousObject.transform.position.x) {
                    tempVelocity = transform.TransformDirection(Vector3.left) * moveSpeed;
                    SetVelocity(VelocityType.X, tempVelocity
                                , "KeepFormation");
                }
                // 在距離前方1M以內，且在後面移動
                // 在距離前方1M以內，且在前面，走路
                else if (transform.position.x < previousObject.transform.position.x
                    && toPreviousObjectDistance < 1) {
                    tempVelocity = transform.TransformDirection(Vector3.left) * moveSpeed;
                    SetVelocity(VelocityType.X, tempVelocity
                                , "KeepFormation");
                }
                // 在距離前方1M以續，且在後面站立不動
                // 在距離前方1M以外，且在前面，走路
                else if (transform.position.x < previousObject.transform.position.x
                    && toPreviousObjectDistance > 1.5f) {
                    tempVelocity = transform.TransformDirection(Vector3.left) * moveSpeed;
                    SetVelocity(VelocityType.X, tempVelocity
                                , "KeepFormation");
                } else {
                    SetVelocity(VelocityType.X, new Vector3(0, 0, 0)
                                , "KeepFormation");
                }
            } else {
                SetVelocity(VelocityType.X, new Vector3(0, 0, 0)
                            , "KeepFormation");
            }
		}
    }

    // 每一個狀態下鎖定z軸
    public virtual void KeepZ() {
        if (transform.position.z != startPosition.z) {
            Vector3 tempPosition = transform.position;
            tempPosition.z = startPosition.z;
            transform.position = tempPosition;
        }
    }

    // 檢查動作有沒有停止
    public virtual void CheckMove() {
        if (false == isFloor) {
            return;
        }

        if (Time.time > toNormalTime) {
            if (playerState == PlayerState.Attack
                || playerState == PlayerState.CritAttack) {
                switch (playerState) {
                    case PlayerState.Attack:
                        ToAttack();
                        break;
                    case PlayerState.CritAttack:
                        ToCritAttack();
                        break;
                }

            } else {
                if (playerState != PlayerState.Normal) {
                    ToNormal();

                }
            }
        }
    }

    // 檢查是否需要Pediment
    public virtual void CheckPediment() {
        if (playerState != PlayerState.Attack
            && playerState != PlayerState.CritAttack)
            return;

        if (sceneStart != null
            && tag == "Player") {
            enermyObject = sceneStart.GetNearEnermy();
        }

        float tempDistance = 0;
        if (enermyObject != null) {
            tempDistance = Mathf.Abs(enermyObject.transform.position.x - transform.position.x);
        }

        switch (playerState) {
            case PlayerState.Attack:
                float tempMaxDistance = attackDistance
                    * (1 + UnityEngine.Random.Range(0, 0.25f));
                if ((tempDistance < tempMaxDistance && null != enermyObject)
                    || null == enermyObject) {
                    ToAttack();
                } else {
                    PedimentSpace();
                }
                break;
            // Out of range, a critical attack keeps its current velocity and fires only once it is
            // in reach or once CheckMove's deadline passes.
            case PlayerState.CritAttack:
                tempMaxDistance = critAttackDistance * (1 + UnityEngine.Random.Range(0, 0.25f));
                if ((tempDistance < tempMaxDistance && null != enermyObject)
                    || null == enermyObject) {
                    ToCritAttack();
                }
                break;
        }
    }

    // 攻撃を接近
    public virtual void PedimentSpace() {
        if (previousObject != null) {
            if ((previousObject.transform.position - transform.position).magnitude < 0.55f) {
                SetVelocity(VelocityType.X, new Vector3(0, 0, 0)
                            , "PedimentSpace");
            }
                // 受ける側の方向のみ移動する
            else if (forwardPosition == ForwardPosition.Left) {
                if (false == isFly
                    && playerProperty.isDie == false) {
                    SetVelocity(VelocityType.X
                                ,
                                transform.TransformDirection(Vector3.right) * moveSpeed *
                                moveToPediment
                                , "PedimentSpace");

                }
            } else {
                if (false == isFly
                    && playerProperty.isDie == false) {
                    SetVelocity(VelocityType.X
                                ,
                                transform.TransformDirection(-Vector3.right) * moveSpeed *
                                moveToPediment
                                , "PedimentSpace");
                }
            }
        }
    }

    // 随着前面的格式移动
    public virtual void ToMove() {
        Vector3 tempVelocity = new Vector3();
        if (forwardPosition == ForwardPosition.Right) {
            tempVelocity = transform.TransformDirection(Vector3.left) * moveSpeed;
        } else if (forwardPosition == ForwardPosition.Left) {
            tempVelocity = transform.TransformDirection(Vector3.right) * moveSpeed;
        }
        SetVelocity(VelocityType.X, tempVelocity
                    , "PedimentSpace");

    }

    // 朝目标位置移动
    public virtual void TargetMove() {
        if ((playerState != PlayerState.Move2
                && playerState != PlayerState.Pata
                && playerState != PlayerState.Pon)
            || false == isFloor) {
            return;
        }


        Vector3 tempVelocity = new Vector3();
        Vector3 toTargetDirection = targetPosition - transform.position;
        if (toTargetDirection.x > 0
            && Mathf.Abs(toTargetDirection.x) > 0.2f)   // 移动到目标位置，0.2f
        {
            tempVelocity = transform.TransformDirection(Vector3.right) * moveSpeed;
            SetVelocity(VelocityType.X, tempVelocity
                        , "PedimentSpace");
        } else if (toTargetDirection.x < 0
            && Mathf.Abs(toTargetDirection.x) > 0.2f) {
            tempVelocity = transform.TransformDirection(Vector3.left) * moveSpeed;
            SetVelocity(VelocityType.X, tempVelocity
                        , "PedimentSpace");
        }
    }

    // Normal method
    public virtual void ToNormal() {
        if (playerProperty.GetHp() > 0) {
            if (sceneStart != null
                && tag == "Player") {
                enermyObject = sceneStart.GetNearEnermy();
                if (enermyObject != null) {
                    ZGameClass.Play(ani, false, "AttackMove");
                } else {
                    ZGameClass.Play(ani, false, "Normal");
                    ZGameClass.ChangeEmit(attackEmitter, false);
                }
            } else {
                ZGameClass.Play(ani, false, "Normal");
                ZGameClass.ChangeEmit(attackEmitter, false);
            }

            if (playerProperty.playerType == PlayerType.Teacher) {
                ZGameClass.Play(ani, false, "Normal");
            }
        }

        if (playerState == PlayerState.Colldier_Attack) {
            SetColliderAttack(false);
        }

        SetVelocity(VelocityType.X, new Vector3(0, 0, 0), "PedimentSpace");

        if (isControlTargetMove) {

            playerState = PlayerState.Move2;
        } else {
            playerState = PlayerState.Normal;
        }

        TurnNormal();

    }

    // 攻击
    public virtual void ToAttack() {
        // Leaving Attack at once keeps CheckPediment from calling this again on the next frame.
        playerState = PlayerState.Colldier_Attack;

        if (sceneStart != null
            && tag == "Player") {
            enermyObject = sceneStart.GetNearEnermy();
        }

        SetVelocity(VelocityType.X, new Vector3(0, 0, 0), "ToAttack");
        SetColliderAttack(true);
        // CheckMove sends Colldier_Attack back to normal after AttackTime, and ToNormal then also
        // turns the colliders off.
        toNormalTime = Time.time + AttackTime;
        ZGameClass.ChangeEmit(attackEmitter, true);
        ZGameClass.Play(ani, true, "Attack");
        SetVelocity(VelocityType.X, new Vector3(0, 0, 0), "ToAttack");

        StartCoroutine("AttackColliderTime");
    }
    /// <summary>
    /// Turns the attack colliders off after colliderTime; ToNormal may already have done this if
    /// AttackTime is shorter.
    /// </summary>
    IEnumerator AttackColliderTime() {
        yield return new WaitForSeconds(colliderTime);
        SetColliderAttack(false);
    }
    // 攻击
    public virtual void ToCritAttack() {
        playerState = PlayerState.Colldier_CritAttack;
        toNormalTime = Time.time + critAttackTime;
    }

    // 是否在飞行状态
    public virtual void CheckFlyState() {
        if (controller.isGrounded
            && true == isFly) {
            SetVelocity(VelocityType.X, new Vector3(0, 0, 0), "CheckFlyState");
            isFly = false;
        }
    }


    // 下降
    public virtual void UsGravity() {
        if (null == controller
            || ZGameClass.GameState == -1 || isUsOther) {
            return;
        }

        if (mainCamera.canDown == false) {
            return;
        }

        if (controller.isGrounded) {
        } else {
            SetVelocity(VelocityType.Y, moveVelocity += new Vector3(0, -10 * Time.deltaTime, 0)
                        , "UsGravity");

        }
        controller.Move(moveVelocity * Time.deltaTime);
    }

    // 回復normak
    public virtual void TurnNormal() {
    }


    // 正常的移動，之後需要在細分
    public virtual void NormalMove() {
        if (playerControl == null || isFloor == false)
            return;
    }

    // 接近(此方法提示攻擊會進前一段距離)
    public virtual void ToPedimentMove() {
        if (enermyObject == null)
            return;

        toNormalTime = Time.time + pedimentTime;

        if (forwardPosition == ForwardPosition.Left) {
            if (false == isFly
                && playerProperty.isDie == false) {
                SetVelocity(VelocityType.X
                            ,
                            transform.TransformDirection(Vector3.right) * moveSpeed *
                            moveToPediment
                            , "ToPedimentMove");
            }
        } else {
            // 受ける側の方向のみ移動する
            if (false == isFly
                && playerProperty.isDie == false) {
                SetVelocity(VelocityType.X
                            , transform.TransformDirection(-Vector3.right) *
                            moveSpeed * moveToPediment
                            , "ToPedimentMove");
            }
        }
        ZGameClass.Play(ani, true, "Pediment");
    }

    // 先出左脚
    public virtual void Pata() {
        if (true == controller.isGrounded) {
            toNormalTime = Time.time + 1;
            playerState = PlayerState.Pata;

            if (false == isFly) {
                SetVelocity(VelocityType.X, new Vector3(0, 0, 0)
                            , "Pata");
            }
        }
        if (playerProperty.isDie == false) {
            ZGameClass.Play(ani, false, "Left");
        }
    }

    // 先出右脚
    public virtual void Pon() {
        if (true == controller.isGrounded) {
            toNormalTime = Time.time + 1;
            playerState = PlayerState.Pon;

            if (false == isFly) {
                SetVelocity(VelocityType.X, new Vector3(0, 0, 0)
                            , "Pon");
            }
        }
        if (playerProperty.isDie == false) {
            ZGameClass.Play(ani, false, "Right");
        }
    }

    // 攻击
    public virtual bool Attack() {
        if (sceneStart != null
            && tag == "Player") {
            enermyObject = sceneStart.GetNearEnermy();
        }
        playerState = PlayerState.Attack;	// 设置攻击状态
        ToPedimentMove();
        return false;
    }

    // 攻击
    public virtual void CritAttack() {
        Attack();
        playerState = PlayerState.CritAttack;
    }

    // 发烧时攻击
    public virtual void FeverAttack() {
        Attack();
    }

    // 綜合移動(等待，前進)
    public virtual void Move() {
        if (sceneStart != null
            && tag == "Player") {
            enermyObject = sceneStart.GetNearEnermy();
        }
        // 如果找到敌人
        if (enermyObject != null) {
            toNormalTime = Time.time + MoveTime;
            if ((bool)playerControl) {
                int tempLength = playerControl.sceneStart.havePlayrObject.Length;
                float tempOrder = UnityEngine.Random.Range(0, tempLength);
                if (playerControl.isFerver
                    && tempOrder < tempLength / 3.0f) {
                    ZGameClass.Play(ani, true, "JumpMove");
                } else {
                    ZGameClass.Play(ani, true, "AttackMove");
                }

            } else {
                ZGameClass.Play(ani, true, "AttackMove");
            }
            playerState = PlayerState.MoveTowardsEnermy;	// 设置为向敌人移动的姿势
        } else {
            toNormalTime = Time.time + MoveTime;
            if ((bool)playerControl) {
                int tempLength = playerControl.sceneStart.havePlayrObject.Length;
                float tempOrder = UnityEngine.Random.Range(0, tempLength);
                if (playerControl.isFerver
                    && tempOrder < tempLength / 3.0f) {
                    ZGameClass.Play(ani, true, "JumpMove");
                } else {
                    ZGameClass.Play(ani, true, "NormalMove");
                }

            } else {
                ZGameClass.Play(ani, true, "NormalMove");
            }
            playerState = PlayerState.Move;	// 設置為正常移動
        }

        playerState = PlayerState.Move2;        // 設置正常移動2
    }

    /// <summary>
    /// Holds the unit in Error for errorTime seconds with x stopped; SetPositionMoveTime drops
    /// commands during that time.
    /// </summary>
    public virtual void Error() {
        playerState = PlayerState.Error;
        toNormalTime = Time.time + errorTime;

        SetVelocity(VelocityType.X, new Vector3(0, 0, 0), "Error");

        ZGameClass.Play(ani, false, "Error");
    }

    /// <summary>
    /// Entry point for rhythm commands; the work runs in a coroutine so each unit can be delayed
    /// separately.
    /// </summary>
    public virtual void SetPositionMove(AnimationType State) {
        StartCoroutine(SetPositionMoveTime(State));
    }

    // 開始動作時，延遲動作時間(具有涟漪的效果)
    IEnumerator SetPositionMoveTime(AnimationType State) {
        float tempTime = UnityEngine.Random.Range(0, 0.3f);
        yield return new WaitForSeconds(tempTime);

        if (playerState == PlayerState.Error ||
            playerProperty.isDie == true) {
            yield return null;
        } else {
            switch (State) {
                case AnimationType.Pata:
                    Pata();
                    break;
                case AnimationType.Pon:
                    Pon();
                    break;
                case AnimationType.Attack:
                    Attack();
                    break;
                case AnimationType.CritAttack:
                    CritAttack();
                    break;
                case AnimationType.Move:
                    Move();
                    break;
                case AnimationType.Error:
                    Error();
                    break;
                case AnimationType.Festivity:
                    Move();		// 축하하다
                    Festivity();
                    break;
            }
        }
    }

    void Festivity() {
        ZGameClass.Play(ani, true, "Festivity");
    }


    // 当进入的条件，排除己方的collider事件
    // FormName Around：周围的敌人的数量
    public virtual bool Z7_OnTriggerEnter(Collider other, string FormName) {
        bool tempReturn = false;
        switch (FormName) {
            case "Around":
                PlayersProperty tempProperty = other.GetComponent<PlayersProperty>();
                if (tempProperty != null
                    && playerProperty.team != tempProperty.team) {
                    haveEnermy.Add(other.gameObject);
                }

                if (other.tag == "Floor") {
                    isFloor = true;
                    if (playerProperty.playerType == PlayerType.Player) {
                        print(other.name + "   IsFloor:" + isFloor);
                    }

                }
                break;
            case "Attack":
                tempProperty = other.GetComponent<PlayersProperty>();

                // 상대가 적이면 공격하고 효과음을 재생한다.
                if (tempProperty != null
                    && playerProperty.team != tempProperty.team) {
                    AttackEnemy(tempProperty);
                    tempReturn = true;

                    ZSound.zSound.PlaySound(attackSound, false, SourceType.Effect);
                }
                break;
            case "Collider_AttackAround":
                tempProperty = other.GetComponent<PlayersProperty>();
                // Attack에 진입할 때의 Event
                if (tempProperty != null
                    && playerProperty.team != tempProperty.team) {
                    attackAroundEnermy.Add(other.gameObject);	// 중복 OK가능성 있음
                }
                break;
        }
        return tempReturn;

    }

    // 离开后，刪除
    public virtual void Z7_OnTriggerExit(Collider other, string FormName) {
        switch (FormName) {
            case "Around":
                // collider 내에서 빠진 Element 삭제
                PlayersProperty tempProperty = other.GetComponent<PlayersProperty>();
                if (tempProperty != null
                    && playerProperty.team != tempProperty.team) {
                    haveEnermy.Remove(other.gameObject);
                }
                break;
            case "Collider_AttackAround":
                // collider 내에서 빠진 Element 삭제
                tempProperty = other.GetComponent<PlayersProperty>();
                if (tempProperty != null
                    && playerProperty.team != tempProperty.team) {
                    attackAroundEnermy.Remove(other.gameObject);
                }
                break;
        }
    }

    // 攻击
    public virtual void AttackEnemy(PlayersProperty State) {
        float tempStrenth = 0;
        if (this.gameObject.tag == "Player") {
            int tempFerver = playerControl.ferverCount;
            if (tempFerver > 35) {
                tempFerver = 35;
            }
            if (tempFerver > 0) {
                tempStrenth = (tempFerver * 0.05f);
            }
        }

        hurtHp = State.Harm(playerProperty.GetAttackForce() * (1 + tempStrenth));
    }

    // SceneStart을 연결한다.
    public void SetSceneStart(SceneStart State) {
        sceneStart = State;
    }

    // 가장 가까운 Object return
    public GameObject GetNearEnemy(ArrayList State) {
        float tempDistance = -1.0f;
        int tempOrder = -1;
        for (int i = 0; i < State.Count; i++) {
            PlayersProperty tempProperty = ((GameObject)State[i]).GetComponent<PlayersProperty>();
            if (tempProperty.isDie == false) {
                float nowDistance = Mathf.Abs(this.transform.position.x
                                          - ((GameObject)State[i]).transform.position.x);
                if (tempDistance == -1
                    || nowDistance < tempDistance) {
                    tempDistance = nowDistance;
                    tempOrder = i;
                }
            }
        }

        if (tempOrder != -1) {
            return (GameObject)State[tempOrder];
        }

        return null;
    }

    // enermyObject return
    public GameObject GetNearEnemy() {
        return enermyObject;
    }

    // 被擊退
    public void Retreat(float Power) {
        if (forwardPosition == ForwardPosition.Left) {
            SetVelocity(VelocityType.X
                        , transform.TransformDirection(-Vector3.right) * moveSpeed * Power
                        , "Retreat");
        } else {
            SetVelocity(VelocityType.X, transform.TransformDirection(Vector3.right)
                * moveSpeed * Power
                        , "Retreat");
        }
    }

    // 뒤로물러나며 날아가기. 입력된Power에 비례하여 날아감.
    public virtual void RetreatFly(float Power) {
        Vector3 tempForwardVelicty = new Vector3(0, 1, 0);
        if (forwardPosition == ForwardPosition.Left) {
            tempForwardVelicty.x = transform.TransformDirection(-Vector3.right).x;
        } else {
            tempForwardVelicty.x = transform.TransformDirection(Vector3.right).x;
        }
        tempForwardVelicty *= moveSpeed * Power;
        SetVelocity(VelocityType.Xyz, tempForwardVelicty
                    , "RetreatFly");

        playerState = PlayerState.Fly;
        isFly = true;
        if (sceneStart != null) {
            sceneStart.showSay.SetSayText(ShowText.GetPlayerFly((int)ZGameClass.gameLanguage));
        }
    }

    // 正面飛起來
    public void Fly(float Power) {
        Vector3 tempForwardVelicty = new Vector3(0, 1, 0);
        tempForwardVelicty *= moveSpeed * Power;
        SetVelocity(VelocityType.Xyz, tempForwardVelicty
                    , "Fly");

        playerState = PlayerState.Fly;
        isFly = true;
        if (sceneStart != null
            && playerProperty.playerType == PlayerType.Player) {
            sceneStart.showSay.SetSayText(ShowText.GetPlayerFly((int)ZGameClass.gameLanguage));
        }

    }

    // 飛起並通知說明
    public void LightShow(float Power) {
        print("LightShow:" + Power);
        Fly(Power);
        if (null != LightShowEvent) {
            LightShowEvent();
        }
    }

    // 공격범위 콜더
    public virtual void SetColliderAttack(bool State) {
        for (int c = 0; c < attackColldier.Length; c++) {
            attackColldier[c].SetShow(State);
        }
    }

    // 사이즈를 변경한다.
    public void ChangeScale(float State) {
        tryScale = (1 + State) * tryScale;
        transform.localScale = tryScale;
    }

    // 목표값으로
    public void SetTargetPosition(Vector3 State) {
        targetPosition = State;
    }

    // 이동중인가.
    public bool GetIsMove() {
        return playerState == PlayerState.Move && moveForwardPosition != 0;
    }

    // 제어를 연결한다.
    public void SetPlayerControl(PlayerControl State) {
        playerControl = State;
    }

    // 지정한 축의 속도를 설정한다.
    public void SetVelocity(VelocityType State, Vector3 StateVelocity, string FormName) {
        if (isTry) {
            print(State + "   " + StateVelocity + "  " + FormName);
        }
        Vector3 tempV = moveVelocity;
        switch (State) {
            case VelocityType.X:
                tempV.x = StateVelocity.x;
                break;
            case VelocityType.Y:
                tempV.y = StateVelocity.y;
                break;
            case VelocityType.Z:
                tempV.z = StateVelocity.z;
                break;
            case VelocityType.Xyz:
                tempV = StateVelocity;
                break;


        }
        moveVelocity = tempV;
    }

    // 공격할 대상 setting(attackAroundEnermy에서 가장 가까운 것을 선택)
    public void CheckEnemyObject() {
        float tempDistance = -1.0f;
        int tempOrder = -1;
        for (int i = 0; i < attackAroundEnermy.Count; i++) {
            PlayersProperty tempProperty = ((GameObject)attackAroundEnermy[i]).GetComponent<PlayersProperty>();
            if (tempProperty.isDie == false) {
                float nowDistance = Mathf.Abs(this.transform.position.x
                                          - ((GameObject)attackAroundEnermy[i]).transform.position.x);
                if (tempDistance == -1
                    || nowDistance < tempDistance) {
                    tempDistance = nowDistance;
                    tempOrder = i;
                }
            }
        }

        if (tempOrder != -1) {
            enermyObject = (GameObject)attackAroundEnermy[tempOrder];
        }

    }

    public virtual void Harm(float StateHarm) {
    }

    public void SetPreviousObject(GameObject State) {
        previousObject = State;
    }

    //우리의 상호 좌표 위치를 조정하는 방법
    public virtual void AdjustmentPosition() {
        if (playerControl == null || playerProperty.playerType == PlayerType.Player) {
            return;
        }

        GameObject tempObject = null;
        float tempDistance = 0;
        for (int i = 0; i < playerControl.positionMove.Length; i++) {
            if (playerControl.positionMove[i].gameObject != this.gameObject
                && playerControl.positionMove[i].playerProperty.isDie == false) {
                float nowDistance = Mathf.Abs(playerControl.positionMove[i].transform.position.x -
                                            transform.position.x);
                if (tempObject == null
                    || nowDistance < tempDistance) {
                    tempObject = playerControl.positionMove[i].gameObject;
                    tempDistance = nowDistance;
                }
            }
        }

        if (tempObject != null
            && tempDistance < 1.5f) {
            if (isTry) {
                print(tempObject + "     " + tempDistance);
            }
            nearObject = tempObject;
            PlayersProperty tempProperty = tempObject.GetComponent<PlayersProperty>();
            switch (tempProperty.playerType) {
                // 상대가 플레이어면 조정하지 않는다
                case PlayerType.Player:
                    return;

                // 같은 종류끼리만 조정한다
                case PlayerType.Engineer:
                    if (playerProperty.playerType != PlayerType.Engineer) {
                        return;
                    }
                    break;

                // 相手が話者なら常に調整する
                case PlayerType.Talker:
                    break;

                // 같은 종류끼리만 조정한다
                case PlayerType.Fighter:
                    if (playerProperty.playerType != PlayerType.Fighter) {
                        return;
                    }
                    break;
            }

            // 相手より前にいる場合
            if (transform.position.x > tempObject.transform.position.x) {
                SetVelocity(VelocityType.X, transform.TransformDirection(Vector3.right) * moveSpeed,
                            "AdjustmentPosition:default");
            }
            // それ以外の場合
            else if (transform.position.x < tempObject.transform.position.x) {
                SetVelocity(VelocityType.X, transform.TransformDirection(-Vector3.right) * moveSpeed,
                            "AdjustmentPosition:default");
            }
        } else if (tempObject != null
            && tempDistance > 1.5f) {
            SetVelocity(VelocityType.X, new Vector3(0, 0, 0), "AdjustmentPosition:default");
        }

    }

    // Teach的变化为teach进行模拟
    public void SetIsTeach(bool State) {
        isTeach = State;
    }

    // 說明用的展示動畫
    public void SetTeachPlay(int StateIndext) {
        // The clip name is built from the index, so 2 plays "StartShow_2"; SetTeachStart does the
        // same with "Start_".
        ZGameClass.Play(ani, true, "StartShow_" + StateIndext);
    }

    public void StopTeachAni() {
        ani.Stop();
    }

    // 說明用的開始動畫
    public void SetTeachStart(int StateIndext) {
        ZGameClass.Play(ani, true, "Start_" + StateIndext);
    }

    // 碰到目標時攻擊，玩家碰到金幣時撿起
    public virtual void OnControllerColliderHit(ControllerColliderHit hit) {
        // Touching the current target while still in Attack or CritAttack strikes at once without
        // waiting for CheckPediment's reach.
        if (hit.collider.gameObject == enermyObject) {
            switch (playerState) {
                case PlayerState.Attack:
                    ToAttack();
                    break;
                case PlayerState.CritAttack:
                    ToCritAttack();
                    break;
            }
        }

        if (tag != "Player") {
            return;
        }

        // Only Player-tagged units collect Gold: its value is added through the camera and the
        // coin is hidden.
        if (hit.collider.tag == "Gold") {
            int tempGold = hit.collider.GetComponent<Gold>().gold;
            print(tempGold);
            playerControl.mainCamera.AddGold(tempGold);

            hit.collider.gameObject.GetComponent<Gold>().SetShow(false);
        }

    }

    // 攻击エミットおよびその他の影響を与える
    public void ShowAttackEmit(Collider other, string Name, Vector3 Position) {
        bool tempBoolShow = false;
        bool tempBoolShowHurt = false;
        // floorに当たった場合も表示する
        if (other.tag == "Floor") {
            tempBoolShow = true;
        }

        PlayersProperty tempProperty = other.GetComponent<PlayersProperty>();
        if (tempProperty != null
            && playerProperty.team != tempProperty.team) {
            tempBoolShow = true;
            tempBoolShowHurt = true;
        }

        // 話者はフィーバー以外で床に当たった場合は表示しない
        if (playerProperty.playerType == PlayerType.Talker
            && other.collider.tag == "Floor" && false == playerControl.isFerver)
            tempBoolShow = false;

        if (sceneStart
            && tempBoolShowHurt
            && hurtHp != -1) {
            sceneStart.showGUIText.SetShowHurt(Position, -hurtHp);
            hurtHp = -1;
        }

        if (sceneStart
            && tempBoolShow) {
            sceneStart.attackParticle.transform.position = Position;
            sceneStart.attackParticle.Play();
        }

    }

    // 目標位置を表示します。
    public void OnDrawGizmosSelected() {
        // Draws a wire sphere of radius 1 at targetPosition when the object is selected in the
        // editor.
        Gizmos.DrawWireSphere(targetPosition, 1);
    }

    /// <summary>
    /// Demo launch: turns on debug printing, sets velocity to (-4, 4, 0) and clears isFloor, so
    /// CheckMove and TargetMove pause until a Floor trigger sets it again.
    /// </summary>
    public void ArticleShow() {
        isTry = true;
        Vector3 tempVector = new Vector3(-4, 4, 0);
        SetVelocity(VelocityType.Xyz, tempVector, "ArticleShow");
        isFloor = false;
    }

}
