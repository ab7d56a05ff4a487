/*
 * Coin or diamond pickup that flies around and is collected when it comes close to toObject. On
 * collection it detaches its particles to finish playing, deactivates itself, and credits
 * MainCamera.AddGold(gold) and ZGameClass.ChangeMoney(-diamond). UpShow makes it rise for 1.5 s,
 * then it either hides (Up) or homes in (ToObject). DefendState starts a fall-and-bounce state
 * machine in denfendState. ArticleShow throws it up with gravity while steering toward toObject
 * (Normal). Floor triggers bounce it in the bouncing modes.
 */
using UnityEngine;
public class Gold : MonoBehaviour {
    /// <summary>
    /// 显示方式
    /// </summary>
    public enum ShowType
    {
        Up,
        ToObject,
        Normal
    }
	//当前Gold的类型
	public ShowType showType;
    //拥有的金币数
    public int gold;
    //拥有的钻石数
    public int diamond;
    //粒子系统
    public ParticleSystem particles;
    //是否展示
    public bool isShow;
    /// <summary>
    /// Time after which SetShow's particles are stopped.
    /// </summary>
    float endTime;
    //是否可向上飞
    public bool isUpShow;
    /// <summary>
    /// End of the UpShow rise. After it, the show type decides between hiding and homing.
    /// </summary>
    float endShowTime;
    Vector3 upSpeed;
    //上升的对象
    public GameObject toObject;
    //是否为对象的方式移动
    bool isToObject;
    //移动速度
    Vector3 moveSpeed;
    public Vector3 startScale;
    MainCamera mainCamera;
    float systemEndTime;
    /// <summary>
    /// -1 means inactive. 0 is falling, started by DefendState. 1 is bouncing after a floor hit and
    /// falls through to the homing check of 2.
    /// </summary>
    int denfendState = -1;
	// Use this for initialization
	void Start () {
        startScale = transform.localScale; 
        mainCamera = FindObjectOfType(typeof(MainCamera)) as MainCamera;
	}
	
	// Update is called once per frame
	void Update () {
        //是否消失
        if(Time.time > endTime && isShow)
        {
            particles.Stop();
            isShow = false;
        }
        if(isUpShow)
        {
            // The upward speed grows by 5 per second, so the rise accelerates.
            transform.position += upSpeed * Time.deltaTime;
            upSpeed.y += Time.deltaTime * 5;
            if(Time.time > endShowTime && isUpShow)
            {
                isUpShow = false;
				switch (showType)
				{
				case ShowType.Up:
	                gameObject.SetActiveRecursively(false);
					break;
				case ShowType.ToObject:
					isToObject = true;
					break;
				}
            }
        }
        if (isToObject)
        {
            // Aims 2 units above toObject and moves at 15 units per second.
            Vector3 to = toObject.transform.position + new Vector3(0, 2, 0) - transform.position;
            transform.position += to.normalized * Time.deltaTime * 15;
            // Shrinks toward zero by a fraction deltaTime of the current scale each frame.
            transform.localScale = Vector3.Lerp(transform.localScale, new Vector3(0, 0, 0), Time.deltaTime);
            if (to.magnitude < 1)
            {
                particles.transform.parent = null;
                particles.transform.position = transform.position;
                //展示时间
                ShowParticlesTime showTime = particles.gameObject.AddComponent<ShowParticlesTime>();
                showTime.SetSystem(particles);
                showTime.StartShow(1);
                //展示结束
                gameObject.SetActiveRecursively(false);
                mainCamera.AddGold(gold);
                ZGameClass.ChangeMoney(- diamond);
            }
        }
        switch(denfendState)
        {
            case -1:
                break;
            case 0:
                // Here a positive moveSpeed.y means falling: y is subtracted and grows by 10 per
                // second.
                transform.position += new Vector3(moveSpeed.x * Time.deltaTime, -moveSpeed.y * Time.deltaTime, 0);
                moveSpeed.y += Time.deltaTime * 10;
                break;
            case 1:
                transform.position += new Vector3(moveSpeed.x * Time.deltaTime * 3, moveSpeed.y * Time.deltaTime , 0);
                moveSpeed.y -= Time.deltaTime * 15 * 2;
                // After the bounce step, runs the same closeness test as state 2.
                goto case 2;
            case 2:
                Vector3 to = toObject.transform.position - transform.position;
                // Horizontal speed only takes the sign-like x of the unit direction, so it stays
                // within -1..1 before case 1's triple factor.
                moveSpeed.x = to.normalized.x;
                if (to.magnitude < 1)
                {
                    particles.transform.parent = null;
                    particles.transform.position = transform.position;
                    //展示时间
                    ShowParticlesTime showTime = particles.gameObject.AddComponent<ShowParticlesTime>();
                    showTime.SetSystem(particles);
                    showTime.StartShow(1);
                    //展示结束
                    gameObject.SetActiveRecursively(false);
                    mainCamera.AddGold(gold);
                    ZGameClass.ChangeMoney(-diamond);
                }
                break;
        }
        if(showType == ShowType.Normal && !isToObject)
        {
            //框架式的移动
            transform.position += new Vector3(moveSpeed.x * Time.deltaTime, moveSpeed.y * Time.deltaTime, 0);
            // Gravity of 15 per second. Horizontal speed is re-aimed each frame at up to 5 toward
            // the target. Collection uses a wider 3-unit radius.
            moveSpeed.y -= Time.deltaTime * 15;
            Vector3 to = toObject.transform.position - transform.position;
            moveSpeed.x = to.normalized.x * 5;
            if (to.magnitude < 3)
            {
                particles.transform.parent = null;
                particles.transform.position = transform.position;
                //展示时间
                ShowParticlesTime showTime = particles.gameObject.AddComponent<ShowParticlesTime>();
                showTime.SetSystem(particles);
                showTime.StartShow(1);
                //展示结束
                gameObject.SetActiveRecursively(false);
                mainCamera.AddGold(gold);
                ZGameClass.ChangeMoney(-diamond);
            }
        }
	}
    public void SetGold(int State)
    {
        gold = State;
    }
    public void SetShow(bool State)
    {
        // Detaches the particles from this object so they keep playing at their own position after
        // the object is hidden.
        particles.transform.parent = null;
        ShowParticlesTime showTime = particles.gameObject.AddComponent<ShowParticlesTime>(); 
        showTime.SetSystem(particles);
        showTime.StartShow(1);
        gameObject.SetActiveRecursively(State);
        isShow = true;
        // The particles also stop once 0.3 s have passed, checked in Update.
        endTime = Time.time + 0.3f;
        transform.localScale = startScale;
    }
    public void UpShow()
    {
        isUpShow = true;
        endShowTime = Time.time + 1.5f;
        // Starting upward speed of 15 ± 1, so coins shown together spread out.
        upSpeed.y = 15 + UnityEngine.Random.Range(-1f, 1f);
    }
    public void UpToShow(GameObject ToObject)
    {
        toObject = ToObject;
        transform.localScale = startScale;
        moveSpeed.y = 10;
    }
    public void OnTriggerEnter(Collider Other)
    {
        if (Other.tag == "Floor")
        {
            if (denfendState == 0)
            {
                denfendState = 1;
                if (moveSpeed.y < 0)
                {
                    // Bounce keeps 80% of speed. For example, y = -10 becomes 8.
                    moveSpeed.y = -moveSpeed.y * 0.8f;
                }
            }
            if (denfendState == 1 && moveSpeed.y < 0)
            {
                moveSpeed.y = -moveSpeed.y * 0.8f;
            }
            if (showType == ShowType.Normal && moveSpeed.y < 0)
            {
                moveSpeed.y = -moveSpeed.y * 0.8f;
            }
        }
    }
    public void DefendState()
    {
        denfendState = 0;
    }
    public void ArticleShow()
    {
        // ArticleShow can arrive through SendMessage right after Instantiate, before Start, so the
        // scale is captured here when still zero.
        if (startScale == new Vector3(0, 0, 0))
        {
            startScale = transform.localScale;
        }
        if (toObject == null)
        {
            // Defaults the target to the first player object listed by SceneStart.
            toObject = (FindObjectOfType(typeof(SceneStart)) as SceneStart).havePlayrObject[0];
        }

        transform.localScale = startScale;
        showType = ShowType.Normal;
        isToObject = false;
        moveSpeed.y = 15;
        // Random sideways launch between -13 and 13, upward 15.
        moveSpeed.x = UnityEngine.Random.Range(-13f, 13f);
    }
}
