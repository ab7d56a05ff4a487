/*
 * Spawns gold when a hit combo reaches a multiple of ten, by listening to the player's
 * HitButtonEvent. For Normal or Good hits, a ferverCount + 1 divisible by ten spawns goldPre[0]
 * pieces 0.3 seconds apart, or one goldPre[1] from fifty on.
 */
using UnityEngine;
using System.Collections;

public class ComboGold : MonoBehaviour {

	public PlayerControl playerControl;
	public Gold[] goldPre;
	// Use this for initialization
	void Start () {
		playerControl.HitButtonEvent += ComboCheck;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void ComboCheck (DrumsType State)
	{
		Debug.Log("ComboCheck" + State + " " + playerControl.hitDrumsType);
		if (playerControl.hitDrumsType == 0 || playerControl.hitDrumsType == 1)
		{
			// For example, ferverCount 29 gives 30, which spawns three goldPre[0]; ferverCount 49
			// gives 50, which spawns one goldPre[1].
			int showCount = (playerControl.ferverCount + 1) % 10;
			if (showCount == 0 && playerControl.ferverCount > 0)
			{
				int nowCount = (playerControl.ferverCount + 1) / 10;
				if (nowCount < 5)
				{
					StartCoroutine(ShowGold(goldPre[0], nowCount));
				}else{
					StartCoroutine(ShowGold(goldPre[1], 1));
				}
			}
		}
	}
	
	IEnumerator ShowGold (Gold Pre, int Count)
	{
		yield return null;
		Debug.Log("-----------ShowGold:" + Pre.name + "  " + Count);
		for (int i = 0; i < Count; i++) {
			Gold showGold = Instantiate(Pre) as Gold;
			showGold.transform.position = transform.position;
			showGold.ArticleShow();
			yield return new WaitForSeconds(0.3f);
		}
	}
}
