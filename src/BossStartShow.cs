/*
 * Runs a boss's introduction once StartShow is called. StartShow sets isShow and starts a
 * coroutine that turns the main camera to cameraFollowBoss and switches the player UI to boss
 * mode. The coroutine then starts the intro text, waits startWaitTime, plays the StartShow
 * animation and sound, and starts the emitter coroutine. After showTime it hands the camera back
 * and enables the PositionMoveBoss mover, which Awake disabled. Update uses startShowTime to drive
 * a shader fade after that.
 */
using UnityEngine;
using System.Collections;

public class BossStartShow : MonoBehaviour {

    public PositionMoveBoss positionBoss;
    //Boss状态
    public BossShowState bossShowState=BossShowState.Null;
    public BossShow nowBossShow;

    public float startWaitTime=0;
    public float showTime=2;
    public float startShowTime;
    public bool isShow=false;
    public CameraMove mianCamera;
    public GameObject cameraFollowBoss;
    public Animation ani;
    public PlayersProperty playerProperty;

    protected ShowSay showSay;


    public float waitTimeShowEmit = 0;
    public ParticleSystem showEmit;

    //特效
    public bool isShowShake = false;
    
    //声音
    public string startSound = "";
    public string endSound = "";

    void Awake()
    {
        if (positionBoss == null) positionBoss = GetComponent<PositionMoveBoss>();
        positionBoss.bossStartShow = this;
        // Stays disabled until StartShowTime re-enables it after showTime, so the mover's
        // per-frame logic does not run during the introduction.
        positionBoss.enabled = false;

        if (showSay == null) showSay = FindObjectOfType(typeof(ShowSay)) as ShowSay;
    }
	// Use this for initialization
	public virtual void Start () {
        mianCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<CameraMove>();
        playerProperty = GetComponent<PlayersProperty>();
    }

    public virtual IEnumerator StartShowTime()
    {
        yield return null;
        // Update's fade window starts showTime seconds after this moment, whatever startWaitTime
        // is.
        startShowTime = Time.time;
         



        mianCamera.ShowBoss(cameraFollowBoss,true);
        playerProperty.SetShowBossUI();

        StartCoroutine("BossStartShowText");
        yield return new WaitForSeconds(startWaitTime);
        
        positionBoss.ani.Play("StartShow");
        ZSound.zSound.PlaySound(startSound);
        StartCoroutine("startShowEmit");

        if (ani)
        {
            ZGameClass.Play(ani, true, "StartShow");
        }

        positionBoss.StartShow();

        yield return new WaitForSeconds(showTime);
        mianCamera.ShowBoss(cameraFollowBoss, false);
        positionBoss.enabled=true;
    }
    IEnumerator startShowEmit()
    {

        yield return new WaitForSeconds(waitTimeShowEmit);

        if (showEmit)
        {
            showEmit.Play();

            // The shake and endSound need both an assigned showEmit and isShowShake set.
            if (isShowShake)
            {
                 playerProperty.positionMove.mainCamera.Shake();

                ZSound.zSound.PlaySound(endSound);
            }

        }
    }
    /// <summary>
    /// Boss播报
    /// </summary>
    /// <returns></returns>
    public IEnumerator BossStartShowText()
    {
        yield return null;
         


        BossShowText nowShowText = ShowText.GetBossShowText(positionBoss.bossIndext);

        // Each line of the start text for the current language shows for 2 seconds and the loop
        // waits the same 2 seconds, so three lines take 6 seconds.
        for (int i = 0; i < nowShowText.start[(int)ZGameClass.gameLanguage].Length; i++)
        {
            showSay.ShowTexts(gameObject, nowShowText.start[(int)ZGameClass.gameLanguage][i], 2f);
            yield return new WaitForSeconds(2f);
        }
    }

    void Update()
    {
        if (isShow)
        {
            // Example: with startShowTime 10 and showTime 2, at time 12.5 useTime is 0.5 and
            // _Value becomes 0.5. Outside the 0–1 range the value is left as it was.
            float useTime = Time.time - startShowTime - showTime;

            // The fade runs only in the ColorToNormal state; the field starts as Null.
            if (bossShowState == BossShowState.ColorToNormal)
            {
                if (useTime > 0 && useTime < 1)
                {
                    positionBoss.playerProperty.meshRender.material.SetFloat("_Value", useTime);
                      
                }
            }
             
             
        }
    }
    public void ColorToNormal()
    { 
    }


    public void StartShow()
    {

        isShow = true;
        // StartShow does not check isShow itself; BossCheckPlayer checks it before calling.
        StartCoroutine("StartShowTime");
    }


    //Boss编辑
    public enum BossShowState
    {
        Null =0,
        ColorToNormal=1,

    }
    public delegate void BossShow();
}
