/*
 * Fades in one sprite per step, in Chinese or English by ZGameClass.gameLanguage, and wipes them
 * in batches of four. Start hides every sprite and schedules the first step yildTime seconds
 * ahead. Each step, Update advances showIndext and resets showAlpha, then raises it by
 * Time.deltaTime each frame, so a sprite is fully shown after about one second. On every fourth
 * sprite, WaitTime clears all sprites up to it 0.9 of a step later and stops alpha writes until
 * the next step.
 */
using UnityEngine;
using System.Collections;

public class LogoShowText : MonoBehaviour {
    public GameObject[] showPoint;
    public UISprite[] show_EN;
    public UISprite[] show_CN;
    public UISprite[] allShow;
    public int showIndext;
    public float yildTime;
    public float nextShowTime;
    public float showAlpha;
    [ContextMenu("StartShow")]
	void StartShow () {
        // Context-menu layout: the four sprites of each batch sit at 0, 1/3, 2/3 and all of the
        // way from showPoint[0] to showPoint[1], so sprite 5 (interval 1) sits a third along.
        Vector3 to = showPoint[1].transform.position - showPoint[0].transform.position;
        float lenght = to.magnitude / 3;
        for(int i = 0;i < show_EN.Length;i ++)
        {
            int interval = i% 4;
            show_EN[i].transform.position = showPoint[0].transform.position + to.normalized * lenght * interval;
            show_CN[i].transform.position = showPoint[0].transform.position + to.normalized * lenght * interval;
        }
		
	}
	// Use this for initialization
	void Start () {
        //初始化
        for(int i = 0;i < show_EN.Length;i ++)
        {
            show_EN[i].alpha = 0;
            show_CN[i].alpha = 0;
        }
        if (ZGameClass.gameLanguage == GameLanguage.CN)
        {
            allShow = show_CN;
        }
        else
        {
            allShow = show_EN;
        }
        showIndext = -1;
        nextShowTime = Time.time + yildTime;
	}
	
	// Update is called once per frame
	void Update () {
        if (Time.time > nextShowTime)
        {
            nextShowTime = Time.time + yildTime;
            if (showIndext < allShow.Length - 1)
            {
                canShow = true;
                showIndext ++;
                showAlpha = 0;
                if ((showIndext + 1) % 4 == 0)
                {
                    StartCoroutine("WaitTime", showIndext + 1);
                }
            }
        }
        if(canShow)
        {
            allShow[showIndext].alpha = showAlpha;
        }
        if(showAlpha < 1)
        {
            showAlpha += Time.deltaTime;
        }
	}
    IEnumerator WaitTime(int State)
    {
        yield return new WaitForSeconds(yildTime * 0.9f);
        int i = 0;
        while (i < State)
        {
            allShow[i].alpha = 0;
            i++;
        }
        canShow = false;
    }
    public bool canShow;

}
