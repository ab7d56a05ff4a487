/*
 * Reads Pata and Pon drum presses (A and D keys or the public button methods), grades each against
 * the beat, and matches the sequence against rows of ZClass.haveDrumsType to issue squad commands.
 * Each press goes through HitButton: timing is graded, the press is stored in haveHitButton, the
 * sequence is matched, and the result drives combo state (batterCount, ferverCount, isFerver),
 * sounds, speech text and the PositionMove animations. Update drives the timers that expire
 * half-entered sequences and drop a combo when the next command is late. Update also re-lays the
 * formation every frame and slides the combo display between its anchor points.
 */
using UnityEngine;
using UnityEngine.Events;
using System;
using System.Collections;
using System.Collections.Generic;

public class PlayerControl : MonoBehaviour
{
    public ZSound zSound;
    public PadaSound padaSound;
    public SceneStart sceneStart;
    public GUICamera guiCamera;
    public MainCamera mainCamera;
    public PlayTeaching playTeaching;

    /// <summary>
    /// Time.time of the last press that got past the too-fast check in HitButton; timing grades and
    /// timeouts are measured from it.
    /// </summary>
    public float perviousHitTime;
    /// <summary>
    /// Expected gap between beats. A sequence press is graded against perviousHitTime +
    /// intervalTime, and a new command is only allowed after about four intervals.
    /// </summary>
    public float intervalTime;
    /// <summary>
    /// Tolerance around each beat. CheckHitDrumsTime divides it into grade windows, and Update adds
    /// it before expiring a sequence or a combo.
    /// </summary>
    public float freeTime;

    public float waitTime;
    /// <summary>
    /// The four presses of the sequence being entered, filled from slot 0; DrumsType.None marks an
    /// empty slot.
    /// </summary>
    public DrumsType[] haveHitButton = new DrumsType[4];
    /// <summary>
    /// True while a sequence is partly entered. It is set false when a command completes or the
    /// sequence times out, which makes the next press count as the first of a sequence.
    /// </summary>
    public bool isHitBatter;
    /// <summary>
    /// True while a combo chain is running; only SetBatter changes it.
    /// </summary>
    public bool isBatter;
    /// <summary>
    /// Combo level: -1 means no combo, then each completed command adds 1, up to a cap of 9.
    /// </summary>
    public float batterCount;

    public bool isFerver;

    /// <summary>
    /// Consecutive completed commands, from -1 up to 999; maxferverCount keeps the highest value
    /// reached.
    /// </summary>
    public int ferverCount;
    public int maxferverCount;

    /// <summary>
    /// Timing grade of the latest press: -1 is a miss, and 0 upward are the windows from
    /// CheckHitDrumsTime.
    /// </summary>
    public int hitDrumsTime;
    /// <summary>
    /// Sequence result of the latest press: -2 means still incomplete, -1 means wrong or mistimed,
    /// and 0 or more is the matched row of ZClass.haveDrumsType.
    /// </summary>
    public int hitDrumsType;

    public BoxCollider boxCollider;

    public PositionMove[] positionMove;
    public float nextPlayerBg_HitTime;
    public float nextPlayer_HitTime;

    /// <summary>
    /// When false, CheckHitDrumsTime grades every press as 0, so timing is never checked.
    /// </summary>
    public bool checkHitTime = true;
    public bool checkHitType = true;

    /// <summary>
    /// Target anchor for the combo display: 0 is home, 1 is the combo slot and 2 is the fever slot.
    /// -1 is the return-to-home step reached through goto while isChangComb is set.
    /// </summary>
    public int combShowIndext = -1;
    public float combSpeed = 4;

    /// <summary>
    /// Number of timing windows that freeTime is split into.
    /// </summary>
    public int havePaTaCount;
    public int hitDrumsCount;

    public ZTextureMove bgMove;

    public bool isQueue;
    public float playerInterval;

    public Animation combAni;

    public ShowValue combValue;

    public SkinnedMeshRenderer combMeshRender;
    public Texture2D[] combTexture;

    /// <summary>
    /// Set when the combo display must first slide home before going to a new slot. This happens on
    /// entering fever or first reaching combo 9; CheckComb clears it once the display is near home.
    /// </summary>
    public bool isChangComb = false;
    public bool isShowTopComb = false;


    public SkinnedMeshRenderer ferverMeshRender;
    public Animation ferverAni;


    public LevelType levelType;

    public UILabel showFerverCount;

    public MusicShowBg musicShow;

    public ZChangeState ferverCountShow;
    public ZChangeState pata;
    public ZChangeState pon;
    public ChangeColor ferverColor;
    public ZChangeState feverShow;

    #region 訊息委託

    /// <summary>
    /// HitButtonEvent is raised on every press with the drum that was hit. HitTypeMoveEvent is
    /// raised on an advance command, HitTimeSlowEvent when a combo lapses from waiting too long,
    /// and HitFastEvent when a press comes too early.
    /// </summary>
    public delegate void HitButtonDelegate(DrumsType StateDrumsType);

    public event HitTypeMoveDelegate HitTypeMoveEvent;
    public delegate void HitTypeMoveDelegate();

    public event HitButtonDelegate HitButtonEvent;

    public event HitTimeSlowDelegate HitTimeSlowEvent;
    public delegate void HitTimeSlowDelegate();

    public event HitFastDelegate HitFastEvent;
    public delegate void HitFastDelegate();

    #endregion

    /// <summary>
    /// Starts with no combo (-1 on both counters), pushes that state to the GUI, subscribes GameEnd
    /// to the camera's game-end event and looks up the level type from the current level.
    /// </summary>
    void Start()
    {
        batterCount = -1;
        ferverCount = -1;
        guiCamera.SetIsBatter(isBatter);
        guiCamera.SetIsFerver(isFerver);
        if (guiCamera != null)
        {
            guiCamera.GameEndEvent += GameEnd;
        }

        // LevelOptation.LevelTypes is indexed by ZGameClass.GetLevel(), so the level number must
        // be a valid index into that table.
        levelType = LevelOptation.LevelTypes[ZGameClass.GetLevel()];
    }

    protected float nextShowTime;
    public int playBgIndext = 0;
    protected int hitTypeIndext = 0;
    protected float showBgMusicTime = 0;
    void Update()
    {
        // Throttles display refresh to every 0.5 seconds. showBgMusicTime sums those steps.
        if (Time.time > nextShowTime)
        {
            nextShowTime = Time.time + 0.5f;
            showBgMusicTime += 0.5f;

            if (musicShow)
            {
                musicShow.SetShow();
                ferverCountShow.Show();
                ferverColor.Show();
                pata.Show();
                pon.Show();
                feverShow.Show();
            }

            // A value of 1 starts the looping train BGM. Moving the value to 2 makes it play only
            // once.
            if (playBgIndext == 1)
            {
                ZSound.zSound.PlaySound("trainBGM", true, SourceType.BGM);
                playBgIndext = 2;
            }
        }

        // A partly entered sequence expires when no press arrives within one interval plus the
        // tolerance. Clearing it here means the next press starts a fresh sequence graded 0.
        if (Time.time > perviousHitTime + intervalTime + freeTime)
        {
            isHitBatter = false;
            ClearHaveHitButton();
        }
        // WaitTimeToMove pushes nextPlayerBg_HitTime 2 seconds ahead, so the combo and fever
        // animations go back to Normal about 2 seconds after a command. While playBgHit is true,
        // the time is then moved 0.5 seconds ahead after each reset.
        if (Time.time >= nextPlayerBg_HitTime)
        {
            combAni.Play("Normal");
            ferverAni.Play("Normal");
        }
        if (Time.time >= nextPlayerBg_HitTime && playBgHit)
        {
            nextPlayerBg_HitTime = Time.time + 0.5f;
        }
        // nextPlayer_HitTime is 3 seconds after a command. If no new sequence has been started by
        // then plus freeTime, the combo lapses and HitTimeSlowEvent fires.
        if (Time.time > nextPlayer_HitTime + freeTime && isHitBatter == false && isBatter == true)
        {
            if (HitTimeSlowEvent != null)
                HitTimeSlowEvent();
            SetBatter(false);
        }

        if (Input.GetKeyDown(KeyCode.A))
        {
            PataButton();
        }
        if (Input.GetKeyDown(KeyCode.D))
        {
            PonButton();
        }


        // Re-applies the Long formation every frame. The Long2 chain is only set when HitButton
        // passes an attack result.
        UpdateFormation(0);

        if (bgMove != null)
        {
            bgMove.SetCanMove(positionMove[0].GetIsMove());
        }

        CheckComb();
        // Runs last in the frame, so for members in canMovePosition its SetTargetPosition calls
        // come after the ones made by UpdateFormation.
        UpdatePlayerTarget();
    }

    /// <summary>
    /// Lines up the movable members around the leader (positionMove[0]). Watch and then Shield
    /// members start 1.3 to the left and step 0.5 right, and archers start 1.3 to the right and
    /// step 0.5 left. Example with the leader at x=0, two Watch, one Shield and two Archer: the
    /// Watch go to -0.8 and -0.3, the Shield to 0.2, and the archers to 0.8 and 0.3.
    /// </summary>
    public void UpdatePlayerTarget()
    {
        canMovePosition = CheckCanMovePosition();
        List<PositionMove> watchMove = GetPositionMove(PlayerType.Watch);
        List<PositionMove> shieldMove = GetPositionMove(PlayerType.Shield);
        List<PositionMove> archerMove = GetPositionMove(PlayerType.Archer);

        Vector3 nowStayerPosition = (positionMove[0].transform.position);
        nowStayerPosition = nowStayerPosition + new Vector3(-1.3f, 0, 0);
        for (int i = 0; i < watchMove.Count; i++)
        {
            nowStayerPosition = nowStayerPosition + new Vector3(0.5f, 0, 0) ;
            watchMove[i].SetTargetPosition(nowStayerPosition);
        }
        for (int i = 0; i < shieldMove.Count; i++)
        {
            nowStayerPosition = nowStayerPosition + new Vector3(0.5f, 0, 0) ;
            shieldMove[i].SetTargetPosition(nowStayerPosition);
        }

        nowStayerPosition = (positionMove[0].transform.position);
        nowStayerPosition = nowStayerPosition + new Vector3(1.3f, 0, 0);
        for (int i = 0; i < archerMove.Count; i++)
        {
            nowStayerPosition = nowStayerPosition - new Vector3(0.5f, 0, 0);
            archerMove[i].SetTargetPosition(nowStayerPosition);
        }
    }
    /// <summary>
    /// Members registered through AddPositionMove. Inactive or dead entries are pruned each frame
    /// by CheckCanMovePosition.
    /// </summary>
    protected List<PositionMove> canMovePosition = new List<PositionMove>();
    /// <summary>
    /// 檢查是否是能移動的角色
    /// </summary>
    /// <returns></returns>
    private List<PositionMove> CheckCanMovePosition()
    {
        for (int i = 0; i < canMovePosition.Count; i++)
        {
            if (canMovePosition[i].gameObject.active == false || canMovePosition[i].GetComponent<PlayersProperty>().isDie)
            {
                // Decrementing i after RemoveAt keeps the loop from skipping the element that
                // shifted into slot i.
                canMovePosition.RemoveAt(i);
                i--;
            }
        }
        return canMovePosition;
    }
    /// <summary>
    /// Returns the movable members of one PlayerType in registration order, as a new list; the
    /// order sets each member's place in the line.
    /// </summary>
    private List<PositionMove> GetPositionMove(PlayerType StateType)
    {
        List<PositionMove> ListMove = new List<PositionMove>();
        for (int i = 0; i < canMovePosition.Count; i++)
        {
            if (canMovePosition[i].GetComponent<PlayersProperty>().playerType == StateType)
            {
                ListMove.Add(canMovePosition[i]);
            }
        }
        return ListMove;
    }

    /// <summary>
    /// 設定打鼓聲是否可以配合背景
    /// </summary>
    public void SetPlayHit(bool State)
    {
        playBgHit = State;
    }

    /// <summary>
    /// Updates the fever counter label, picks the combo texture, chooses the anchor for the combo
    /// display and moves it there, and shows the fever mesh only during fever.
    /// </summary>
    private void CheckComb()
    {
        if (batterCount > -1f)
        {
            // The label shows ferverCount + 1, so a fresh combo (ferverCount 0) reads 1.
            showFerverCount.text = ferverCount + 1 + "";
        }
        if (batterCount > 8f)
        {
            showFerverCount.text = ferverCount + 1 + "";
        }

        // Texture choice: combo 9 uses texture 2; otherwise fever with a combo above 1 uses
        // texture 1; anything else uses texture 0.
        if (batterCount >= 9f)
        {
            combMeshRender.material.mainTexture = combTexture[2];
        }
        else if (batterCount > 1 && isFerver == true)
        {
            combMeshRender.material.mainTexture = combTexture[1];
        }
        else
        {
            combMeshRender.material.mainTexture = combTexture[0];
        }

        // Reaching combo 9 triggers the slide-home transition once; isShowTopComb stops it from
        // being triggered again.
        if (batterCount == 9 && isShowTopComb == false)
        {
            isChangComb = true;
            isShowTopComb = true;
        }
        if (batterCount >= 0)
        {
            if (isFerver)
            {
                combShowIndext = 2;
            }
            else
            {
                combShowIndext = 1;
            }
        }
        else
        {
            combShowIndext = 0;
        }

        // Each Lerp moves a fraction deltaTime*combSpeed of the remaining distance per frame, so
        // the display eases in. At 60 fps with combSpeed 4 that is about 6.7% per frame, or half
        // of that for the fever slot and for the return step.
        switch (combShowIndext)
        {
            case -1:
                combAni.transform.position = Vector3.Lerp(combAni.transform.position, combValue.showValue[0].Position, Time.deltaTime * combSpeed / 2);
                float distToNext = Vector3.Distance(combAni.transform.position, combValue.showValue[0].Position);
                // Once the display is within 0.3 units of home the transition ends, and the next
                // frame heads for slot 1 or 2.
                if (distToNext < 0.3f)
                    isChangComb = false;
                break;
            case 0://歸於原位
                combAni.transform.position = Vector3.Lerp(combAni.transform.position, combValue.showValue[0].Position, Time.deltaTime * combSpeed);
                break;
            case 1:
                if (isChangComb)
                    goto case -1;
                combAni.transform.position = Vector3.Lerp(combAni.transform.position, combValue.showValue[1].Position, Time.deltaTime * combSpeed);
                break;
            case 2:
                if (isChangComb)
                    goto case -1;
                combAni.transform.position = Vector3.Lerp(combAni.transform.position, combValue.showValue[2].Position, Time.deltaTime * combSpeed / 2);
                break;
            default:
                break;
        }



        if (isFerver)
        {
            ferverMeshRender.enabled = true;
        }
        else
        {
            ferverMeshRender.enabled = false;
        }

    }

    #region 公開方法
    /// <summary>
    /// 按下打鼓 : PATA
    /// </summary>
    public void PataButton()
    {
        // Pata also plays the MoveFight animation on every member, as Pon plays MoveBack, before
        // any command result is known.
        HitButton(DrumsType.Pata);
        SetPositionMove(AnimationType.MoveFight);
        guiCamera.ShowPada();
    }

    /// <summary>
    /// 按下打鼓 : PON
    /// </summary>
    public void PonButton()
    {
        HitButton(DrumsType.Pon);
        SetPositionMove(AnimationType.MoveBack);
        guiCamera.ShowPon();
    }


    #endregion

    #region 打鼓

    /// <summary>
    /// 按鈕事件
    /// </summary>
    private void HitButton(DrumsType StateDrumsType)
    {
        // Timing is graded before the press is stored, because CheckHitDrumsTime relies on
        // isHitBatter and perviousHitTime from the previous press.
        hitDrumsTime = CheckHitDrumsTime(StateDrumsType);
        AddHaveHitButton(StateDrumsType);
        hitDrumsType = CheckHitDrumsType();
        // A mistimed press fails the whole sequence, whatever drums were hit.
        if (hitDrumsTime == -1)
        {
            hitDrumsType = -1;
        }

        HitDrumsType(hitDrumsType);




        // Must run after HitDrumsType, which changes hitDrumsType and the combo state used to pick
        // the sound.
        PlayHitDrumsTimeSound(StateDrumsType);
        if (HitButtonEvent != null)
            HitButtonEvent(StateDrumsType);

        // After a failure the stored presses are cleared again and living members may slump. The
        // too-fast check below applies while a combo runs and no sequence is in progress: a press
        // sooner than four intervals minus freeTime after the last command breaks the combo.
        if (hitDrumsTime == -1 || hitDrumsType == -1)//打鼓時間不符合
        {
            ClearHaveHitButton();
            ErrorPositionMove();
        }

        //總體看效果的檢查
        if (isBatter == true && Time.time < perviousHitTime + intervalTime * 4 - freeTime
             && isHitBatter == false)
        {
            isHitBatter = false;
            SetBatter(false);
            ClearHaveHitButton();
            ErrorPositionMove();
            if (HitFastEvent != null)
                HitFastEvent();
            return;
        }
        // Fever starts on the command that lifts batterCount above 2. From -1 the counts go 0, 1,
        // 2, 3, so the fourth straight command enters fever, and its sound comes 2 seconds later
        // through WaitTimeFever.
        if (hitDrumsType >= 0 && batterCount > 2 && !isFerver)
        {
            SetIsFerver(true);
            StartCoroutine("WaitTimeFever", "fever");

            //配合說話
            sceneStart.showSay.SetSayText(ShowText.GetPlayerFerver((int)ZGameClass.gameLanguage));
        }

        //打鼓顯示
        UpdateFormation(hitDrumsType);

        // Records this press as the reference for the next timing grade.
        perviousHitTime = Time.time;
        isHitBatter = true;

        hitDrumsCount = HitDrumsTypeCount();

        // A completed command ends the sequence, so the next press is taken as the first of a new
        // one and is checked by the too-fast rule.
        if (hitDrumsType >= 0)
            isHitBatter = false;
    }

    /// <summary>
    /// 有打到鼓時
    /// </summary>
    /// <param name="Indext"></param>
    private void HitDrumsType(int Indext)
    {
        switch (Indext)
        {
            case -2:
                break;
            case -1:
                ClearHaveHitButton();
                isHitBatter = false;
                SetBatter(false);
                break;
            case 0:
                SetBatter(true, 1f);
                StartCoroutine(WaitTimeToMove(0, AnimationType.MoveAdvance));
                //配合說話
                sceneStart.showSay.SetSayText(ShowText.GetPlayerMoveText((int)ZGameClass.gameLanguage));
                
                if (HitTypeMoveEvent != null)
                    HitTypeMoveEvent();
                ClearHaveHitButton();
                if (isQueue == false)
                {
                    isQueue = true;
                }
                break;
            case 1:
                SetBatter(true, 1f);
                if (isFerver)
                {
                    StartCoroutine(WaitTimeToMove(1, AnimationType.MoveFever));
                }
                else
                {
                    StartCoroutine(WaitTimeToMove(1, AnimationType.MoveAttack));
                }
                // The attack line depends on whether the first spawned player has an enemy set.
                GameObject enermyObject = sceneStart.havePlayrObject[0].GetComponent<PositionMove>().enermyObject;
                if (enermyObject)
                {
                    sceneStart.showSay.SetSayText(ShowText.GetPlayerAttackText((int)ZGameClass.gameLanguage));
                }
                else
                {
                    sceneStart.showSay.SetSayText(ShowText.GetPlayerAttackNull((int)ZGameClass.gameLanguage));
                }
                ClearHaveHitButton();
                if (isQueue == false)
                {
                    isQueue = true;
                }
                break;
            default:
                ClearHaveHitButton();
                if (isQueue == false)
                {
                    isQueue = true;
                }
                break;
        }


    }

    /// <summary>
    /// 設定打鼓後是否播放背景音樂
    /// </summary>
    public bool playBgHit = true;

    /// <summary>
    /// Delayed reaction to a command. It sets the combo timers, waits 0.2 seconds plus one frame,
    /// then plays the animation and a sound chosen by the combo level. StateHitDrumsType -1 is the
    /// game-end path: it enables boxCollider and plays no sound.
    /// </summary>
    IEnumerator WaitTimeToMove(int StateHitDrumsType, AnimationType StateAnimationType)
    {
        nextPlayerBg_HitTime = Time.time + 2f;
        nextPlayer_HitTime = Time.time + 3f;
        yield return new WaitForSeconds(0.2f);
        yield return null;
        // In Forest levels an advance only puts every member back to Normal instead of playing the
        // advance animation.
        if (levelType == LevelType.Forest&& StateAnimationType == AnimationType.MoveAdvance)
        {
            for (int i = 0; i < positionMove.Length; i++)
            {
                ZGameClass.Play(positionMove[i].ani, true, "Normal");
            }
        }
        else
        {
            SetPositionMove(StateAnimationType);//動畫
        }
        if (StateHitDrumsType == -1)
        {
            boxCollider.enabled = true;
        }
        else
        {
            // batterCount is read after the delay, so if the combo broke in the meantime (-1) the
            // coroutine ends with no sound.
            switch ((int)batterCount)
            {
                case -1:
                    yield break;
                case 0:
                    break;
                case 1:
                    break;
                case 2:
                    break;

                case 3:
                    break;
                case 4:
                    break;
                case 5:
                    if (isFerver)
                    {
                        StartCoroutine("WaitTimeFever", "Hit_Bg_0");
                    }
                    break;
                case 6:
                    if (isFerver)
                    {
                        StartCoroutine("WaitTimeFever", "Hit_Bg_0");
                    }
                    break;
                case 7:
                    zSound.PlaySound("Crums_7", false, SourceType.InBattle);
                    if (isFerver)
                    {
                        StartCoroutine("WaitTimeFever", "Hit_Bg_0");
                    }
                    break;

                case 8:
                    // Random.Range with int bounds excludes the upper bound, so this picks 5, 6 or
                    // 7. Only 7 adds the delayed fever background hit.
                    int nowRandomInt = UnityEngine.Random.Range(5, 8);
                    zSound.PlaySound("Crums_" + nowRandomInt, false, SourceType.InBattle);
                    if (isFerver&& nowRandomInt == 7)
                    {
                        StartCoroutine("WaitTimeFever", "Hit_Bg_0");
                    }
                    break;
                case 9:
                    int nowRandomInt2 = UnityEngine.Random.Range(5, 8);
                    zSound.PlaySound("Crums_" + nowRandomInt2, false, SourceType.InBattle);
                    if (isFerver && nowRandomInt2 == 7)
                    {
                        StartCoroutine("WaitTimeFever", "Hit_Bg_0");
                    }
                    break;
                default:
                    break;
            }

            // Above combo 2 one of Crums_3 to Crums_15 is picked at random. Otherwise the name is
            // built from the command row and ferverCount, for example an attack with ferverCount 1
            // gives Crums_1_1.
            if (batterCount > 2)
            {
                int randomInt = UnityEngine.Random.Range(3, 16);
                zSound.PlaySound("Crums_" + UnityEngine.Mathf.Abs(randomInt), false, SourceType.InBattle);          
            }
            else
            zSound.PlaySound("Crums_" + StateHitDrumsType + "_" + Mathf.Abs(ferverCount), false, SourceType.InBattle);            
        }
    }
    /// <summary>
    /// Plays the named sound 2 seconds later, only if fever is still on then.
    /// </summary>
    IEnumerator WaitTimeFever(string StateName)
    {
        yield return new WaitForSeconds(2f);
        if (isFerver)
        {
            zSound.PlaySound(StateName, false, SourceType.InBattle);  
        }
    }
    #region 驗算
    #region 打鼓
    /// <summary>
    /// 已設定有打的按鈕
    /// </summary>
    private void ClearHaveHitButton()
    {
        SetHaveHitButton(-2, DrumsType.None);
        hitDrumsCount = HitDrumsTypeCount();
    }
    /// <summary>
    /// 增加已設定有打的按鈕
    /// </summary>
    /// <param name="State"></param>
    private void AddHaveHitButton(DrumsType State)
    {
        SetHaveHitButton(-1, State);
    }
    /// <summary>
    /// 設定有打到的按鈕
    /// </summary>
    /// <param name="Indext"></param>
    /// <param name="State"></param>
    private void SetHaveHitButton(int Indext, DrumsType State)
    {
        for (int i = 0; i < haveHitButton.Length; i++)
        {
            if ((Indext == -1 && haveHitButton[i] == DrumsType.None) || Indext == i)
            {
                haveHitButton[i] = State;
                break;
            }
            else if (State == DrumsType.None)
            {
                haveHitButton[i] = DrumsType.None;
            }
        }
    }
    /// <summary>
    ///  檢查打到任何一下鼓節奏屬於哪種時間
    /// </summary>
    /// <returns></returns>
    private int CheckHitDrumsTime(DrumsType StateDrumsType)
    {
        if (checkHitTime == false)
        {
            return 0;
        }
        if (isHitBatter == true)
        {
            if (Time.time < perviousHitTime + intervalTime * (1f / 2))
                return -1;
            //給予時間壓縮的差量
            float timeDifference = (freeTime) / (float)havePaTaCount;
            // With havePaTaCount 0 this loop never runs and a timed press grades -1.
            for (int i = 0; i < havePaTaCount; i++)
            {
                if (Mathf.Abs((Time.time - (perviousHitTime + intervalTime)))
                    < timeDifference * (i + 1))
                {
                    return i;
                }
            }
        }
        else
        {
            return 0;
        }
        return -1;
    }

    /// <summary>
    /// 播放打鼓聲音
    /// </summary>
    /// <param name="StateDrumsType"></param>
    private void PlayHitDrumsTimeSound(DrumsType StateDrumsType)
    {
        switch (StateDrumsType)
        {
            case DrumsType.Pata:
                // The sound index is the grade plus 1, so a miss (-1) uses slot 0 and the best
                // timing uses slot 1; the arrays need havePaTaCount + 1 entries.
                padaSound.PlayerSound(padaSound.soundPa[hitDrumsTime + 1]);
                break;
            case DrumsType.Pon:
                // A Pon that completes row 0 or 1 with best timing gets the special fourth Pon
                // sound.
                if (hitDrumsType == 1 || hitDrumsType == 0)
                {
                    if (hitDrumsTime == 0)
                    {
                        padaSound.PlayerSound(padaSound.soundPon[3]);
                        break;
                    }
                }
                padaSound.PlayerSound(padaSound.soundPon[hitDrumsTime + 1]);
                break;
        }
    }

    /// <summary>
    /// 計算按了幾下鼓
    /// </summary>
    /// <returns></returns>
    private int HitDrumsTypeCount()
    {
        for (int i = 0; i < haveHitButton.Length; i++)
        {
            if (haveHitButton[i] == DrumsType.None)
            {
                return i;
            }
        }
        return 3;
    }
    /// <summary>
    /// 檢查按到任何一下鼓的組合屬於哪種節奏
    /// </summary>
    /// <returns></returns>
    private int CheckHitDrumsType()
    {
        DrumsType[,] haveHit = ZClass.haveDrumsType;
        // Length / 4 counts the rows, since the table has four columns.
        for (int i = 0; i < haveHit.Length / 4; i++)
        {
            bool isSomeing = true;
            for (int j = 0; j < haveHitButton.Length; j++)
            {
                if (haveHitButton[j] != DrumsType.None)
                {
                    if (haveHitButton[j] != haveHit[i, j])
                    {
                        isSomeing = false;
                        break;
                    }
                }
                else
                {
                    return -2;
                }
            }
            if (isSomeing)
            {
                return i;
            }
        }
        return -1;
    }
    #endregion
    #endregion
    #endregion

    #region 角色走位與陣型
    /// <summary>
    /// 設定角色動作
    /// </summary>
    private void SetPositionMove(AnimationType State)
    {
        for (int i = 0; i < positionMove.Length; i++)
        {
            if (State == AnimationType.MoveAdvance && positionMove[0].enermyObject != null)
            {
                Vector3 enermyPosition = positionMove[0].enermyObject.transform.position;
                float enermyDistance = Vector3.Distance(enermyPosition, positionMove[0].transform.position);
                if (enermyDistance > 7f)
                {
                    positionMove[i].SetPositionMove(State);
                }
                positionMove[i].SetPositionMove(State);
            }
            else
            {
                positionMove[i].SetPositionMove(State);
            }
        }
    }
    /// <summary>
    /// 角色打錯凹
    /// </summary>
    public void ErrorPositionMove()
    {
        for (int i = 0; i < positionMove.Length; i++)
        {
            PlayersProperty playProperty = positionMove[i].playerProperty;
            if (!playProperty.isDie)
            {
                int RandomInt = UnityEngine.Random.Range(0, 3);
                if (RandomInt == 0)
                {

                    positionMove[i].SetPositionMove(AnimationType.IdleSlump);
                    zSound.PlaySound("Error", false, SourceType.InBattle);
                }
            }
        }
    }
    /// <summary>
    /// 站位置
    /// </summary>
    /// <param name="State"></param>
    public void UpdateFormation(int State)
    {
        CheckPerviousObject();
        int watchCount = GetTypeCount(PlayerType.Watch);
        int shieldCount = GetTypeCount(PlayerType.Shield);
        int archerCount = GetTypeCount(PlayerType.Archer);
        switch (State)
        {
            case -1:
                break;
            case 0:
                ToFormation(shieldCount, watchCount, archerCount, PlayerDistanceType.Long);
                break;
            case 1:
                ToFormation(shieldCount, watchCount, archerCount, PlayerDistanceType.Long2);
                break;
            default:
                break;
        }


    }


    /// <summary>
    /// 往陣型移動座標
    /// </summary>
    /// <param name="ShieldCount"></param>
    /// <param name="KnifeCount"></param>
    /// <param name="ArcheCount"></param>
    private void ToFormation(int ShieldCount, int KnifeCount, int ArcheCount, PlayerDistanceType State)
    {
        PositionMove[] shield = ToRightPosition(PlayerType.Shield, ShieldCount);
        PositionMove[] knife = ToRightPosition(PlayerType.Watch, KnifeCount);
        PositionMove[] archer = ToRightPosition(PlayerType.Archer, ArcheCount);
        // The leader, positionMove[0], is the reference point. The other positions are built from
        // new vectors, so their y and z are 0.
        Vector3 basePosition = positionMove[0].transform.position;

        // Short is never chosen by UpdateFormation.
        switch (State)
        {
            case PlayerDistanceType.Short:
                Vector3 playerShortPosition;
                playerShortPosition = new Vector3();
                for (int i = 0; i < archer.Length; i++)
                {
                    playerShortPosition.x = basePosition.x + 100 - (i - 1) * playerInterval * 0.1f;
                    archer[i].SetTargetPosition(playerShortPosition);
                }
                for (int i = 0; i < knife.Length; i++)
                {
                    playerShortPosition.x = basePosition.x - 2 + (i - 1) * playerInterval * 0.1f;
                    knife[i].SetTargetPosition(playerShortPosition);
                }
                for (int i = 0; i < shield.Length; i++)
                {
                    playerShortPosition.x = basePosition.x + (i + KnifeCount + 1) * playerInterval * 0.1f;
                    shield[i].SetTargetPosition(playerShortPosition);
                }
                break;
            // Long spreads members by 0.6 × playerInterval along x: Watch ahead of the leader,
            // archers behind it, and shields beyond the Watch members. Example with playerInterval
            // 2 and two Watch members: the first shield goes to leader x + 3.6.
            case PlayerDistanceType.Long:
                Vector3 playerLongPosition = new Vector3();
                playerLongPosition.x = 10;
                for (int i = knife.Length - 1; i > 0; i--)
                {
                    playerLongPosition.x = basePosition.x + (i + 1) * playerInterval * 0.6f;
                    knife[i].SetTargetPosition(playerLongPosition);
                }
                playerLongPosition = new Vector3();
                playerLongPosition.x = 10;
                for (int i = 0; i < archer.Length; i++)
                {
                    playerLongPosition.x = basePosition.x - (i + 1) * playerInterval * 0.6f;
                    archer[i].SetTargetPosition(playerLongPosition);
                }
                playerLongPosition.x = 10;
                for (int i = 0; i < shield.Length; i++)
                {
                    playerLongPosition.x = basePosition.x + (i + KnifeCount + 1) * playerInterval * 0.6f;
                    shield[i].SetTargetPosition(playerLongPosition);
                }
                break;

            // Long2 links members in chains through SetPreviousObject: the first archer to the
            // leader and each later archer to the one before it, the first shield to its enemy
            // when it has one, and each later shield or Watch member to the one before it.
            case PlayerDistanceType.Long2:
                for (int i = 0; i < archer.Length; i++)
                {
                    if (i == 0)
                        archer[i].SetPreviousObject(positionMove[0].gameObject);
                    else
                    {
                        if (i != 0)
                            archer[i].SetPreviousObject(archer[i - 1].gameObject);
                    }
                }
                for (int i = 0; i < shield.Length; i++)
                {
                    if (i == 0)
                    {
                        if (shield[i].enermyObject != null)
                            shield[i].SetPreviousObject(shield[i].enermyObject);
                        else
                        {
                            try
                            {
                                shield[i].SetPreviousObject(shield[i - 1].gameObject);
                            }
                            catch
                            {
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            shield[i].SetPreviousObject(shield[i - 1].gameObject);
                        }
                        catch
                        {
                        }
                    }
                }
                for (int i = 0; i < knife.Length; i++)
                {
                    if (i != 0)
                    {
                        knife[i].SetPreviousObject(knife[i - 1].gameObject);
                    }
                }
                break;
        }
    }

    /// <summary>
    /// 取得職業數量
    /// </summary>
    /// <param name="Type"></param>
    /// <returns></returns>
    public int GetTypeCount(PlayerType Type)
    {
        int returnInt = 0;
        for (int i = 0; i < positionMove.Length; i++)
        {
            PlayersProperty tempProperty = positionMove[i].GetComponent<PlayersProperty>();
            if (tempProperty.isDie == false)
                if (tempProperty.playerType == Type)
                {
                    returnInt++;
                }
        }
        return returnInt;
    }
    /// <summary>
    /// 角色規則
    /// </summary>
    /// <param name="State"></param>
    /// <returns></returns>
    public PositionMove[] ToRightPosition(PlayerType State, int StateCount)
    {
        List<PositionMove> tempMove = new List<PositionMove>();
        for (int i = 0; i < positionMove.Length; i++)
        {
            if (positionMove[i].playerProperty.playerType == State && positionMove[i].playerProperty.isDie == false)
            {
                tempMove.Add(positionMove[i]);
            }
        }
        PositionMove[] rePositionMove = new PositionMove[tempMove.Count];
        for (int i = 0; i < rePositionMove.Length; i++)
        {
            rePositionMove[i] = tempMove[i];
        }
        return rePositionMove;
    }

    public void CheckPerviousObject()
    {
    }

    /// <summary>
    /// Spreads all members 2 units apart along x from the leader's x, with y and z set to 0.
    /// </summary>
    public void SetTargetPosition()
    {
        for (int i = 0; i < positionMove.Length; i++)
        {
            positionMove[i].SetTargetPosition(new Vector3(positionMove[0].transform.position.x + (2 * i), 0, 0));
        }
    }

    #endregion

    #region 連擊系統

    /// <summary>
    /// Shortcut that changes the combo state without adding to batterCount.
    /// </summary>
    public void SetBatter(bool State)
    {
        SetBatter(State, 0);
    }
    /// <summary>
    /// 設定是否為連段
    /// </summary>
    /// <param name="State"></param>
    public void SetBatter(bool State, float Indext)
    {
        isBatter = State;
        if (State)
        {
            if (batterCount < 9f)
            {
                batterCount += Indext;
            }

            if (ferverCount < 999)
            {
                ferverCount++;
                if (ferverCount > maxferverCount)
                {
                    maxferverCount = ferverCount;
                }
            }
        }
        else
        {
            batterCount = -1;
            SetIsFerver(false);

            ferverCount = -1;
        }
        guiCamera.SetBatterCount((int)batterCount);
        guiCamera.SetFerverCount(ferverCount);
        guiCamera.SetIsBatter(isBatter);
    }

    /// <summary>
    /// 設定是否為狂熱
    /// </summary>
    /// <param name="State"></param>
    public void SetIsFerver(bool State)
    {
        if (State != isFerver && State == true)
        {
            isChangComb = true;
        }
        isFerver = State;

        guiCamera.SetIsFerver(isFerver);
        // While playing, ZGameClass.levelFerverUnlock records fever for the level: losing fever
        // sets 0, and gaining fever sets 1 only if it is still -1. So -1 becomes 1 on the first
        // fever and 0 on the first loss, and a later fever leaves it at 0.
        if (ZGameClass.GameState == GameState.Playing)
        {
            if (State == false)//打不到時給值
            {
                ZGameClass.levelFerverUnlock = 0;
                print("levelFerverUnlock_False:" + ZGameClass.levelFerverUnlock);
            }
            else
            {
                if (ZGameClass.levelFerverUnlock == -1)
                {
                    ZGameClass.levelFerverUnlock = 1;
                }

                print("levelFerverUnlock_True:" + ZGameClass.levelFerverUnlock);
            }

        }

    }

    #endregion

    public void AddButton()
    {
        ChangeScale(0.1f);
    }
    public void ReduceButton()
    {
        ChangeScale(-0.1f);
    }
    #region 其他
    /// <summary>
    /// 放大縮小微調
    /// </summary>
    public void ChangeScale(float State)
    {
        for (int i = 0; i < positionMove.Length; i++)
        {
            positionMove[i].ChangeScale(State);
        }
        guiCamera.SetShowScale(positionMove[0].transform.localScale.x);
    }
    #endregion

    /// <summary>
    /// 通知角色遊戲結束
    /// </summary>
    /// <param name="State"></param>
    public void GameEnd(int State)
    {
        if (State == (int)GameStateType.Win)
        {
            StartCoroutine("GameEndPlayerMove");
        }
    }
    /// <summary>
    /// Plays the MyPlayerDie reaction twice, one second apart, then advances every 3 seconds for
    /// the remaining iterations. That is 0 more on most levels; on level 23 the 2,000,000
    /// iterations keep it going for about 6,000,000 seconds.
    /// </summary>
    IEnumerator GameEndPlayerMove()
    {
        int showCount = 2;
        if (ZGameClass.level == 23)
        {
            showCount = 2000000;
        }
        for (int i = 0; i < showCount; i++)
        {
            if (i < 2)
            {
                StartCoroutine(WaitTimeToMove(-1, AnimationType.MyPlayerDie));

                yield return new WaitForSeconds(1f);
            }
            else
            {
                StartCoroutine(WaitTimeToMove(-1, AnimationType.MoveAdvance));
                yield return new WaitForSeconds(3f);
            }
            ClearHaveHitButton();
        }
    }

    /// <summary>
    /// Registers a member for UpdatePlayerTarget. There is no duplicate check, so a member added
    /// twice takes two places in its line.
    /// </summary>
    public void AddPositionMove(PositionMove StateMove) {
        canMovePosition.Add(StateMove);
    }
}
