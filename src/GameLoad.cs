/*
 * On start, additively loads the scene "Level_" followed by ZGameClass.level and waits for the
 * load.
 */
using UnityEngine;
using System.Collections;

public class GameLoad : MonoBehaviour {

    // Use this for initialization
    IEnumerator Start()
    {
        AsyncOperation async = Application.LoadLevelAdditiveAsync("Level_" + ZGameClass.level);
        yield return async;
    }
}
