/*
 * A PlayersProperty for buildings that steps through damage stages as hp falls and runs its death
 * sequence once. Start fills hp, attaches a copy of the death particles, and registers the
 * building with DefendLevel or AllEnemyControl. It also shows a boss bar when configured. CheckHp
 * plays the Harm clip of each newly reached stage and disables that stage's damage collider. At
 * zero hp it fires dieEvent, plays effects and deactivates the object after the last stage clip.
 */
using UnityEngine;
using System.Collections;

public class BuildingProperty : PlayersProperty {
	
	
	public delegate void  Die();
    public event Die dieEvent;
	
	//有几种状态
	public int haveState;
	//当前状态
	public int hpState = -1;
	//死亡时产生的粒子
	public ParticleSystem dieEmit;
	//显示的模型数组，每次受伤用
	public MeshRenderer[] showMeshRenderer;
	
	//防御的版子
	public MeshRenderer defendMeshRenderer;
	
	public GameObject haveGun;
	public bool lost;

    public Animation dieAnimation;

    void Start()
    {
        hp = maxHp;
        if (dieEmit != null)
        {
            // Replaces the prefab reference with a spawned instance parented to the building, so
            // later Play calls use the instance.
            dieEmit = (ParticleSystem)Instantiate(dieEmit, transform.position, transform.rotation);
            dieEmit.transform.parent = transform;
        }
		if(lost)
		{
			DefendLevel DefendLevelTemp = FindObjectOfType (typeof(DefendLevel)) as DefendLevel;
			if(DefendLevelTemp!=null)
			{
				DefendLevelTemp.buliding = this;
			}
		}
		
		if(guiCamera==null)
		{
			guiCamera = GameObject.FindGameObjectWithTag("GUICamera").GetComponent<GUICamera>();
		}
		
		if(isStartShow)
		{
			switch(playerType)
			{
			case PlayerType.Boss:
				guiCamera.SetShowBossShowBar(true,1);
				break;
			case PlayerType.BossOne:
				guiCamera.SetShowBossShowBar(true,0);
				break;
			}
			
		}
		
		if(team == 1)
		{
			AllEnemyControl AllEnemyControlTemp = FindObjectOfType (typeof(AllEnemyControl)) as AllEnemyControl;
			AllEnemyControlTemp.homeObject = gameObject;
		}
		
		harmIndext = -1;
    }

    void Update()
    {
    }

    public override void CheckHp()
    {
        float HpStateTemp = hp / maxHp;
        // The lowest i with hp/maxHp at or below i/haveState is chosen. With haveState 4 and a
        // ratio of 0.4, i=2 gives harmIndext 1. Ratios above (haveState-1)/haveState pick no
        // stage, and a stage is acted on only when it differs from hpState.
        for (int i = 0; i < haveState; i++)
        {
			float HpStateCount = 1f/(float)haveState;
            if (HpStateTemp <= HpStateCount * i)
            {
                if (hpState != i)
				{
					print(HpStateTemp + " "+ HpStateCount * i+"   "+hpState+"   "+i);
					harmIndext = haveState - 1 - i;
					print("Harm"+harmIndext);
							ZGameClass.Play(ani,true,"Harm"+harmIndext);
					if(harmIndext<damageCollider.Length&&damageCollider[harmIndext]!=null)
					{
						damageCollider[harmIndext].enabled = false;
					}
					hpState = i;
					
                }
                break;
            }
        }

        if(hp <= 0 && !isDie)
        {
			
			if(dieEvent!=null)
			{
				dieEvent();
			}
			
			if(haveGun)
			{
				haveGun.SetActiveRecursively(false);
			}
			
            // isDie makes the death steps run once even if CheckHp is called again at zero hp.
            isDie = true;
			
            if (dieEmit)
            {
                dieEmit.Play();
            }
			StartCoroutine("DieTime");
			if(lost)
			{
				GameObject.FindWithTag("GUICamera").GetComponent<GUICamera>().GameEnd(4);
			}
            //播放死亡动画
            if(dieAnimation != null)
            {
                dieAnimation.Play("Die");
            }

        }

    }
	
	IEnumerator DieTime()
	{
		// At zero hp the chosen stage is i=0, so harmIndext is haveState-1, and the wait matches
		// that last clip's length.
		float waitTime = ani.GetClip("Harm"+(haveState-1)).length;
		yield return new WaitForSeconds(waitTime);
		gameObject.SetActiveRecursively(false);
	}
	
	void SetIsTrigger(bool State)
	{
		for(int i =0;i<collider.Length;i++)
		{
			collider[i].isTrigger = State;
		}
	}
	
	void SetColliderEnvabled(bool State)
	{
		for(int i =0;i<collider.Length;i++)
		{
			collider[i].enabled = State;
		}
	}
}
