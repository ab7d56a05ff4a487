/*
 * Start adds a LightShow to each showObject, subscribes to its trigger event and sets harm from
 * the level. While isShow is set, CheckShow fires one random strike at random intervals. Any
 * PlayersProperty from another team that enters a strike takes harm and a 1-second LightShow
 * effect on its mover.
 */
using UnityEngine;

public class lightning : MonoBehaviour {

    //主要属性
    public int team;
    public GameObject[] showObject;
    public LightShow[] lightShow;
   
    public bool isShow = false;

    public float showTime = 1f;
    protected float nextShowTime = 0;

    public PositionMove[] havePosition;

    public float harm = 10;


	// Use this for initialization
	void Start () {
        lightShow = new LightShow[showObject.Length];
        for (int i = 0; i < showObject.Length; i++)
        {
            lightShow[i] = showObject[i].AddComponent<LightShow>();
            lightShow[i].OnTriggerEnterEvent += OnTriggerEnter;
        }


        // Example: level 9 gives 15×0.5 = 7.5. From level 19 on the value reaches 15 and the cap
        // holds it there.
        float haveHarm = 15 * ((ZGameClass.level + 1) * 0.05f);
        if (haveHarm > 15)
        {
            haveHarm = 15;
        }
        harm = haveHarm;
	}
	
	// Update is called once per frame
	void Update () {
        CheckShow();
	}

    //更新闪电
    void CheckShow()
    {

        if (isShow == false)
        {
            return;
        }


        if (Time.time > nextShowTime)
        {
            // The next strike comes 1 to 1.5 seconds plus showTime later. The integer Random.Range
            // excludes its upper bound, so the index stays valid.
            nextShowTime = Time.time + Random.Range(1f, 1.5f) + showTime;

            int haveIndext = Random.Range(0, lightShow.Length);
            lightShow[haveIndext].SetShow(true);

        }

    }
    
    //开始显示
    public void SetShow(bool State)
    {
        isShow = State;
        for (int i = 0; i < havePosition.Length; i++)
        {
            havePosition[i].enabled = State;
        }
    }
    void OnTriggerEnter(Collider Other)
    {
        var player = Other.GetComponent<PlayersProperty>();
        if (player != null && player.team != team)
        {
            player.Harm(harm);

            if(player.positionMove!=null)
                player.positionMove.LightShow(1f);
        }
    }

}
