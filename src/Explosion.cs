/*
 * ArticleShow shows colliderShow and plays the bomb sound only while the game is playing. Each
 * collider entering the trigger that carries a PlayersProperty from another team takes harm once
 * per entry. If it also has a PositionMove, it is knocked back through RetreatFly(2).
 */
using UnityEngine;

public class Explosion : MonoBehaviour
{
    public ColliderShow colliderShow;
    public int team;
    public float harm;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }

    public void ArticleShow()
    {
        colliderShow.Show(true);
        if (ZGameClass.GameState == GameState.Playing)
        {
            ZSound.zSound.PlaySound("bombexplode", false, SourceType.Play);
        }
    }

    public void OnTriggerEnter(Collider Other)
    {
        PlayersProperty pp = Other.GetComponent<PlayersProperty>();
        if (pp != null && pp.team != team)
        {
            pp.Harm(harm);
            PositionMove thisPosition = Other.GetComponent<PositionMove>();
            if (thisPosition != null)
            {
                thisPosition.RetreatFly(2);
                print(thisPosition.moveVelocity);
            }
        }
    }
}
