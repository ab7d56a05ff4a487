/*
 * Makes a breakable object drop loot. It listens to its PlayersProperty: harm plays a break
 * animation, and death plays an explosion, picks a drop set by weighted chance, spawns it and
 * hides the object half a second later.
 */
using UnityEngine;
using System.Collections;

public class Article : MonoBehaviour {

    public PlayersProperty playerProperty;
    public ArticleChance[] articleChance;
    public PackedSprite ani;
	
	public bool isAddDrumond;
	public bool isSetFalse= true;

	// Use this for initialization
	void Start () {
        playerProperty.DieEvent += new PlayersProperty.DieDelegate(Die);
        playerProperty.HarmEvent += new PlayersProperty.HarmDelegate(Harm );
		
		// articleChance needs at least five entries, because entry 4 (the diamond set) has its
		// chance scaled by the swap rate.
		articleChance[4].chance *= ZGameClass.GetSwapRate();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void Die(){
        if(ani != null){
            print ("Boom") ;
            ani.StopAnim();
            ani.PlayAnim( "Boom") ;
        }
        
		
		float nowRandom = Random.Range(0,1f);
		float nowChanceCount = 0f;
		
		int nowHaveDiamondNumber = PlayerPrefs.GetInt("HaveRandomDiamond");
		print ("--------------------------------" +nowHaveDiamondNumber);
		// The first time the HaveRandomDiamond flag is 0 on an object with isAddDrumond set, the
		// flag is saved as 1 and the diamond set drops without a roll.
		if(nowHaveDiamondNumber == 0 && isAddDrumond ){
			PlayerPrefs.SetInt("HaveRandomDiamond",1);
			StartCoroutine(CreateObject(articleChance[4]));
		}else{
	        // Cumulative roll. With chances 0.5 and 0.3 and a random 0.6, the sum reaches 0.8 at
	        // index 1, so set 1 drops. A random of 0.8 or more drops nothing.
	        for(int index = 0; index < articleChance.Length; index++){
				nowChanceCount += articleChance[index].chance;
				if(nowRandom < nowChanceCount){
					StartCoroutine(CreateObject(articleChance[index]));
					return ;
				}
			}
		}
		
    }
    public void Harm(float StateHarm){
        if(ani != null){
            print ("Harm");
            ani.PlayAnim("Break");
        }
    }
	/// <summary>
	/// Waits one frame, then spawns count random prefabs from the set at this object's position and
	/// sends each one ArticleShow.
	/// </summary>
	public IEnumerator CreateObject(ArticleChance State){
        yield return null;
        if(State.haveObject.Length > 0){
            for(int index = 0; index < State.count; index++){
                GameObject nowPrefabs = State.haveObject[Random.Range(0,State.haveObject.Length)];
                GameObject nowObject = Instantiate(nowPrefabs,nowPrefabs.transform.position,nowPrefabs.transform.rotation) as GameObject;
                nowObject.transform.position = transform.position ;
                nowObject.SendMessage("ArticleShow");
			}
		}
		// The delay lets the explosion play before the object is deactivated.
		yield return new WaitForSeconds(0.5f);
        if(isSetFalse){
            gameObject.SetActiveRecursively(false);
        }
		
	}
}
[System.Serializable]
public class ArticleChance{
    public ArticleType name;
    public float chance;
    public int count;
    public GameObject[] haveObject;
}
