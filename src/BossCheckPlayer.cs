using UnityEngine;

//Boss触碰到玩家显示
public class BossCheckPlayer : MonoBehaviour {

    public BossStartShow bossStartShow;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            if(bossStartShow.isShow == false)
                bossStartShow.StartShow();
        }
    }
}
