/*
 * Counts game-end events with state 4 per level, and when such an end happens for the third time
 * in a row on the same level, picks the character to offer an upgrade for. Characters are ranked
 * by how many times they appear in the scene's PlayerCount. The first ranked character whose level
 * is under 3 is shown and stored in toUpdatePlayer. ShowEnd opens the prompt only after such a
 * pick was made.
 */
using UnityEngine;

public class EndPrompt : MonoBehaviour
{
    public GameObject[] showPlayer;
    public static int lostNumber = -1;
    public static int lostCount = -1;
    public GUICamera guiCamera;
    public TweenPosition endPrompt;
    private int[] havePlayer;
    private int[] updatePlayer;
    public static int toUpdatePlayer = -1;
    public bool canToAdd;

    // Use this for initialization
    void Start()
    {
        toUpdatePlayer = -1;
        // GameEnd must be subscribed before the game ends, so it is hooked up in Start.
        guiCamera.GameEndEvent += GameEnd;
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void GameEnd(int State)
    {
        if (State == 4)
        {
            // The first state-4 end on a new level sets the count to 0 and the second raises it to
            // 1; only the third reaches 2 and goes on. The static fields keep their values across
            // instances.
            if (ZGameClass.GetLevel() != lostNumber)
            {
                lostNumber = ZGameClass.GetLevel();
                lostCount = 0;
                return;
            }
            else
            {
                lostCount++;
                if (lostCount < 2)
                    return;
            }
        }
        else
            return;
        havePlayer = new int[4];
        for (int i = 0; i < guiCamera.sceneStart.PlayerCount.Length; i++)
        {
            // Tallies how many team slots use each type index from 0 to 3.
            havePlayer[guiCamera.sceneStart.PlayerCount[i]]++;
        }
        updatePlayer = GetHavePlayer(havePlayer);
        for (int i = 0; i < updatePlayer.Length; i++)
        {
            // Shifts type indices down by one, so types 1 to 3 become characters 0 to 2, and type
            // 0 or types with no slots become -1, which is skipped.
            updatePlayer[i]--;
        }
        for (int i = 0; i < updatePlayer.Length; i++)
        {
            if (updatePlayer[i] != -1 && ZGameClass.GetPlayerLevel(updatePlayer[i]) < 3)
            {
                toUpdatePlayer = updatePlayer[i];
                ChangeShowPlayer(updatePlayer[i]);
                canToAdd = true;
                break;
            }
        }
    }

    public void ShowEnd()
    {
        if (!canToAdd)
        {
            return;
        }
        endPrompt.Play(true);
    }

    private int[] GetHavePlayer(int[] State)
    {
        // Pairs each type index with its count, sets absent types' indices to 0 and sorts the
        // pairs by count from high to low. Example: counts {0,2,1,0} give {1,2,0,0}. The sort
        // reorders the caller's array as well.
        int[] returnValue = new int[] { 0, 1, 2, 3 };
        for (int i = 0; i < State.Length; i++)
        {
            if (State[i] == 0)
                returnValue[i] = 0;
        }
        for (int i = 0; i < State.Length; i++)
        {
            for (int j = i; j < State.Length; j++)
            {
                if (State[i] <= State[j])
                {
                    int change = State[i];
                    State[i] = State[j];
                    State[j] = change;
                    change = returnValue[i];
                    returnValue[i] = returnValue[j];
                    returnValue[j] = change;
                }
            }
        }
        return returnValue;
    }

    /// <summary>
    /// Activates only the display object at index State and deactivates all the others.
    /// </summary>
    private void ChangeShowPlayer(int State)
    {
        for (int i = 0; i < showPlayer.Length; i++)
        {
            if (i == State)
                showPlayer[i].SetActiveRecursively(true);
            else
                showPlayer[i].SetActiveRecursively(false);
        }
    }

    public void ButtonUpdate()
    {
        guiCamera.RePlayButton();
    }

    /// <summary>
    /// Clears the stored pick and plays the prompt tween backward.
    /// </summary>
    public void ButtonCanel()
    {
        toUpdatePlayer = -1;
        endPrompt.Play(false);
    }
}
