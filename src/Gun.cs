/*
 * Enemy turret that periodically plays a ready animation and then fires a burst with its own
 * single bullet instance. Hits on players of another team knock them back and deal
 * buildingProperty.power damage. Start clones the bullet prefab and hooks its trigger callback,
 * finds ShowSay and SceneStart by tag, and subscribes Die. Each frame CheckUpdate schedules attack
 * cycles. A one-time intro line is shown when the first player comes within 15 units horizontally.
 * Lines shown through ShowSay depend on gunIndext (0, 1 or 2) and the current language.
 */
using UnityEngine;
using System.Collections;

public class Gun : MonoBehaviour {
    public bool isStart;
    //子弹对象
    public ArrowMove bullet;
    //子弹开始位置
    public GameObject bulletStartPosition;
    //射击频率
    public float attackFrequency;
    //射击数
    public float attackTimes;
    //射击数频率
    public float attackTimesFrequency;
    //下次射击时间
    public float nextAttackTime;
    public Animation ani;
    //准备时间
    public float readyTime;
    //枪的下标
    public int gunIndext;
    public ShowSay showSay;
    public SceneStart sceneStart;
    public BuildingProperty buildingProperty;
    public ParticleSystem showParticle;//射击时粒子特效
	// Use this for initialization
	void Start () {

        // Replaces the prefab reference with a scene copy. Every later shot reuses and repositions
        // this one bullet.
        GameObject obj = (GameObject)Instantiate(bullet.gameObject, transform.position, transform.rotation);
        if (obj)
        {
            bullet = obj.GetComponent<ArrowMove>();
            bullet.triggerEvent += OnTriggerEnter;
        }
        // Requires objects tagged ShowSay and SceneStart in the scene. Otherwise these lookups
        // throw.
        showSay = GameObject.FindGameObjectWithTag("ShowSay").GetComponent<ShowSay>();
        showSay.isGun = true;
        sceneStart = GameObject.FindGameObjectWithTag("SceneStart").GetComponent<SceneStart>();
        if(buildingProperty != null)
        {
            buildingProperty.dieEvent += Die;
        }
	}
    public void Die()
    {
        print("GunDie");
        switch(gunIndext)
        {
            case 0:
                //开始被干掉
                gameObject.SetActiveRecursively(false);
                break;
            case 1:
                break;
            case 2:
                showSay.SetEnemySayText(ShowText.GunEnd2((int)ZGameClass.gameLanguage));
                break;
        }
    }
	// Update is called once per frame
	void Update () {
        // Attack scheduling runs every frame, whether or not the intro line has been shown.
        CheckUpdate();
        if (!isStart)
        {
            // Only the horizontal distance to the first player counts.
            if (Mathf.Abs((sceneStart.havePlayrObject[0].transform.position - transform.position).x) < 15)
            {
                switch (gunIndext)
                {
                    case 0:
                        showSay.SetEnemySayText(ShowText.GunShow0((int)ZGameClass.gameLanguage));
                        break;
                    case 1:
                        showSay.SetEnemySayText(ShowText.GunShow1((int)ZGameClass.gameLanguage));
                        break;
                    case 2:
                        showSay.SetEnemySayText(ShowText.GunShow2((int)ZGameClass.gameLanguage));
                        break;
                }
                isStart = true;
            }
        }
	}
    /// <summary>
    ///更新
    /// </summary>
    private void CheckUpdate()
    {
        if (Time.time > nextAttackTime)
        {
            // The next cycle starts one attack period plus the ready time later. For example,
            // attackFrequency 0.5 and readyTime 1 gives 2 + 1 = 3 s.
            nextAttackTime = Time.time + 1 / attackFrequency +  readyTime;
            // Started by name. A burst longer than the cycle period overlaps with the next cycle
            // on the same bullet.
            StartCoroutine("AttackTime");
            switch (gunIndext)
            {
                case 0:
                    showSay.SetEnemySayText(ShowText.GunAttack0((int)ZGameClass.gameLanguage));
                    break;
                case 1:
                    showSay.SetEnemySayText(ShowText.GunAttack1((int)ZGameClass.gameLanguage));
                    break;
                case 2:
                    showSay.SetEnemySayText(ShowText.GunAttack2((int)ZGameClass.gameLanguage));
                    break;
            }
        }
    }
    /// <summary>
    /// 设置攻击时间
    /// </summary>
    /// <param name="AttackFrequency">攻击频率</param>
    public void SetAttackFrequency(float AttackFrequency)
    {
        attackFrequency = AttackFrequency;
    }
    /// <summary>
    /// 设置攻击此数
    /// </summary>
    /// <param name="AttackTimes">攻击此数</param>
    public void SetAttackTimes(float AttackTimes)
    {
        attackTimes = AttackTimes;
    }
    public IEnumerator AttackTime()
    {
        ReadyAttack();
        yield return new WaitForSeconds(readyTime);
        int i = 0;
        // Fires attackTimes shots spaced 1/attackTimesFrequency apart. For example, 3 shots at
        // frequency 2 come 0.5 s apart.
        while (i < attackTimes)
        {
            Attack();
            yield return new WaitForSeconds(1 / attackTimesFrequency);
            i++;
        }
    }
    public void ReadyAttack()
    {
        ani.Play("Ready");
    }
    public void Attack()
    {
        if(showParticle)
        {
            showParticle.Play();
        }
        if(ZGameClass.GameState == GameState.Playing)
        {
            ZSound.zSound.PlaySound("GunFire", false, SourceType.Free);
        }
        //攻击
        bullet.transform.position = bulletStartPosition.transform.position;
        bullet.SetCanMove(true);
        //随机速度
        float velocity = UnityEngine.Random.Range(6, 10) * 1.6f;
        //方向
        Vector3 bulletVelocity = (bulletStartPosition.transform.position - transform.position).normalized * velocity;
        bullet.SetVelocity(bulletVelocity);
        bullet.SetShow(true);
        ani.Play("Attack");
    }
    /// <summary>
    /// 打到任何东西
    /// </summary>
    /// <param name="Other"></param>
    /// <param name="FormObject"></param>
    public void OnTriggerEnter(Collider Other, GameObject FormObject)
    {
        print("OnTriggerEnter" + Other);
        PositionMove positionMove = Other.GetComponent<PositionMove>();
        // Only objects with PositionMove on a different team than this building are affected, and
        // nothing happens without buildingProperty.
        if (positionMove != null && buildingProperty != null && positionMove.playerProperty.team != buildingProperty.team)
        {
            positionMove.RetreatFly(3);
            PlayersProperty property = Other.GetComponent<PlayersProperty>();
            if (property)
            {
                property.Harm(buildingProperty.power);
                buildingProperty.guiCamera.showGUIText.SetShowHurt(FormObject.transform.position, -buildingProperty.power);
            }
        }
    }
}
