/*
 * Keeps this object active only when the current game language equals showLanguage. The check runs
 * on every enable and, when isStartShow is set, again in Start.
 */
using UnityEngine;

public class LangungeShow : MonoBehaviour {
    public LangungeShow()
    {
    }
    public bool isStartShow;
    public GameLanguage showLanguage = GameLanguage.CN;
    // Use this for initialization
    void Start()
    {
        if (isStartShow)
        {
            ChangeShow();
        }
    }
    void ChangeShow()
    {
        if (ZGameClass.gameLanguage == showLanguage)
        {
            gameObject.SetActiveRecursively(true);
        }
        else
        {
            // Deactivating from inside OnEnable hides the object right after it is enabled under
            // another language.
            gameObject.SetActiveRecursively(false);
        }
    }
	
	// Update is called once per frame
	void Update () {
	}
    void OnEnable()
    {
        ChangeShow();
    }
}
