/*
 * While isShow is true, plays a clip picked at random from clipName on ani through
 * ZGameClass.Play, then waits ani.clip.length seconds before picking again.
 */
using UnityEngine;

public class EndPlayerPlay : MonoBehaviour
{
    public Animation ani;

    public float nextShowTime;
    public bool isShow = true;

    public string[] clipName = new string[] { "Normal", "AttackMove", "Festivity" };

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (isShow && Time.time > nextShowTime)
        {
            float nowTime = 0;
            // The loop body runs exactly once because of the break.
            while (true)
            {
                int index = Random.Range(0, clipName.Length);
                bool state = ZGameClass.Play(ani, true, clipName[index]);
                nowTime = ani.clip.length;
                break;
            }
            nextShowTime = Time.time + nowTime;
        }
    }
}
