/*
 * Destructible decoration built on PlayersProperty that accepts at most one hit every 2 seconds.
 * It shows a speech line on the second accepted hit and dies on the third, playing a Die animation
 * and then disabling its collider. Once past two accepted hits, every harmNumber-th Harm call also
 * spawns a gold pickup.
 */
using UnityEngine;
using System.Collections;

public class Hide : PlayersProperty
{
    public float nextCanHarmTime;
    public bool canHarm = true;
    public int hurtCount;
    public int harmNumber = 3;
    public Vector3 ShowPosition;
    public Animation ani;
    public Collider collider;
    int harmIndext = 0;
    // Use this for initialization
    void Start()
    {
        base.Start();
        canHarm = true;
        if (guiCamera == null)
        {
            guiCamera = FindObjectOfType(typeof(GUICamera)) as GUICamera;
        }
    }
    // Update is called once per frame
    void Update()
    {
        if (Time.time > nextCanHarmTime && !canHarm)
        {
            canHarm = true;
        }
        // Loops the Normal animation whenever nothing else is playing and the object is alive.
        if(!ani.isPlaying && !isDie)
        {
            ani.Play("Normal");
        }
    }
    public override float Harm(float StateHarm)
    {
        if(isDie)
        {
            return 0;
        }
        if(ani != null)
        {
            ani.Play("Harm");
        }
        print("ChangHp" + StateHarm);
        //判断碰撞
        //生成金币组
        if (hurtCount > 2)
        {
            harmIndext++;
            if (harmIndext >= harmNumber)
            {
                harmIndext = 0;
                GameObject show = GetGold(haveGolds, haveGold);
                show.SetActiveRecursively(true);
                show.transform.position = transform.position + ShowPosition ;
                Gold showGold = show.GetComponent<Gold>();
                showGold.ArticleShow();
            }
        }
        //变换不同状态
        if (canHarm)
        {
            canHarm = false;
            hurtCount++;
            nextCanHarmTime = Time.time + 2;
        }
        else
        {
            // Hits inside the 2-second cooldown end here, without counting toward death.
            return 0;
        }
        if (hurtCount == 2)
        {
            guiCamera.showSay.ShowTexts(gameObject, ShowText.Sunflower[(int)ZGameClass.gameLanguage], 2);
        }
        //杀死草地
        if (hurtCount > 2)
        {
            StartCoroutine("WaitTimeDie");
        }
        // Always returns 0, whatever damage is passed.
        return 0;
    }
    IEnumerator WaitTimeDie()
    {
        yield return new WaitForSeconds(0.7f);
        // Waits 0.7 s first, then keeps the collider until the Die clip has finished.
        float waitTime = ani.GetClip("Die").length;
        isDie = true;
        ani.Play("Die");
        yield return new WaitForSeconds(waitTime);
        collider.enabled = false;
    }
}
