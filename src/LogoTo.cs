/*
 * Startup logo scene. It picks the game language from the system language (Chinese gives CN,
 * anything else EN), unless ZGameClass.LockLanguage is set to something other than Null. It calls
 * ZDK.StartPurchaseMM when MainShop.PayIndext is 1, runs the base logo start, locks landscape-left
 * orientation, and loads the Menu scene after 0.1 s.
 */
using UnityEngine;
using System.Collections;

public class LogoTo : ZLogo
{
    public bool isChina;
    // Use this for initialization
    public override void Start()
    {
        if (Application.systemLanguage == SystemLanguage.Chinese)
        {
            ZGameClass.gameLanguage = GameLanguage.CN;
        }
        else
        {
            ZGameClass.gameLanguage = GameLanguage.EN;
        }
        // The locked language overrides the system choice made above.
        if (ZGameClass.LockLanguage != GameLanguage.Null)
        {
            ZGameClass.gameLanguage = ZGameClass.LockLanguage;
        }
        if (MainShop.PayIndext == 1)
        {
            ZDK.StartPurchaseMM();
        }
        base.Start(); 
        Screen.orientation = ScreenOrientation.LandscapeLeft;

        StartCoroutine(StartLoad());
    }
    IEnumerator StartLoad()
    {
        yield return new WaitForSeconds(0.1f);
        Application.LoadLevel("Menu");
    }
	// Update is called once per frame
	public override void Update () {
	}
}
