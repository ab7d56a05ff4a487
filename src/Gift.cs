/*
 * When the linked player dies, spawns count copies of showObject at this position. Each copy is
 * launched through its ArticleShow handler and given number as its gold value.
 */
using UnityEngine;

public class Gift : MonoBehaviour
{
    public PlayersProperty property;//触发此物体的玩家
    public GameObject showObject;
    public int count;//死亡时出现数量
    public int number;//单个数量
    // Use this for initialization
    void Start()
    {
        property.DieEvent += Die;
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void Die()
    {
        for(int i = 0;i < count;i++)
        {
            // showObject must carry a Gold component and an ArticleShow receiver, or GetComponent
            // returns null and the assignment below throws.
            GameObject show = Instantiate(showObject) as GameObject;
            show.transform.position = transform.position;
            show.SendMessage("ArticleShow");
            Gold stateGold = show.GetComponent<Gold>();
            stateGold.gold = number;
        }
    }
    public void Harm(float State)
    {
    }
}
