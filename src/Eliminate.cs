/*
 * Runs a match-three grid of integer tile types held in a jagged array, where -1 marks an emptied
 * cell. Each frame, Update first builds a random 6 by 8 grid if none exists. It then drops
 * selections past their expiry time and clears matches over and over until none remain. Last, it
 * tries swapping any two selected cells that are one unit apart. Matches are found by laying each
 * offset pattern from EliminateType over every cell. A swap is kept only if the whole grid then
 * holds at least one match; otherwise it is swapped back.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Eliminate : MonoBehaviour
{
    /// <summary>
    /// Indexed as lattice[x][y], with x counting the outer arrays (6 in EditorShow) and y the inner
    /// ones (8); -1 is an empty cell.
    /// </summary>
    public int[][] lattice;
    /// <summary>
    /// Exclusive upper bound for random tile values: with 4, tiles are 0 to 3.
    /// </summary>
    public int randomNumber;
    public bool isShow;
    /// <summary>
    /// Filled by AddHaveSelectObject, pruned by expiry each frame and used up in pairs by
    /// ChangeSelectObject.
    /// </summary>
    protected List<SelectObject> haveSelectObject = new List<SelectObject>();

    void Start()
    {
        print(Screen.width.ToString() + "   " + Screen.height.ToString());
    }

    // Update is called once per frame
    public void Update()
    {
        if (lattice == null)
            EditorShow();
        // Expired picks are removed before any swap is tried, and Remove clears existing matches
        // so the swap test below starts from a board without them.
        UpdateReduceHaveSelectObject();
        Remove();
        ChangeSelectObject();
    }

    public void ChangeSelectObject()
    {
        for (int i = 0; i < haveSelectObject.Count; i++)
        {
            // j starts at i, so each cell is also compared with itself; the distance is 0 there
            // and no swap happens.
            for (int j = i; j < haveSelectObject.Count; j++)
            {
                print((haveSelectObject[i].selectPoint - haveSelectObject[j].selectPoint).magnitude);
                // Exactly 1 means orthogonal neighbours, e.g. (2,3) and (2,4); a diagonal pair
                // gives about 1.414 and is skipped.
                if ((haveSelectObject[i].selectPoint - haveSelectObject[j].selectPoint).magnitude == 1)
                {
                    ChangePoint(haveSelectObject[i].selectPoint, haveSelectObject[j].selectPoint);
                    // The scan covers the whole grid, not just the swapped cells; matched cells
                    // are left in place for the next frame's Remove to clear.
                    List<Vector2[]> showEliminateList = CheckEliminate(lattice);
                    if (showEliminateList.Count > 0)
                    {
                        // Example: with [A,B,C], i=0 and j=1, removing A shifts B to index 0, so
                        // RemoveAt(j - 1) removes B and leaves [C]; i-- makes the outer loop look
                        // at index 0 again.
                        haveSelectObject.RemoveAt(i);
                        haveSelectObject.RemoveAt(j - 1);
                        j--;
                        i--;
                        print("Count:" + showEliminateList.Count);
                        break;
                    }
                    else
                    {
                        // No match resulted, so the same swap is applied again to restore both
                        // cells.
                        ChangePoint(haveSelectObject[i].selectPoint, haveSelectObject[j].selectPoint);
                    }
                }
            }
        }
    }
    public void ChangePoint(Vector2 StateOne, Vector2 StateTwo)
    {
        int change = lattice[((int)StateOne.x)][(int)StateOne.y];
        lattice[((int)StateOne.x)][(int)StateOne.y] = lattice[((int)StateTwo.x)][(int)StateTwo.y];
        lattice[((int)StateTwo.x)][(int)StateTwo.y] = change;
    }

    /// <summary>
    /// Returns true only if the board held a match on entry. Each pass sets matched cells to -1,
    /// refills just those cells at random and rescans, so cascades from the refill are cleared too;
    /// the refilled cells stay where they are.
    /// </summary>
    public bool Remove()
    {
        bool returnValue = false;
        List<Vector2[]> showEliminateList = CheckEliminate(lattice);
        if (showEliminateList.Count > 0)
        {
            returnValue = true;
        }
        while (showEliminateList.Count > 0)
        {
            lattice = RemoveEliminate(lattice, showEliminateList);
            AddEliminate();
            showEliminateList = CheckEliminate(lattice);
        }
        return returnValue;
    }

    /// <summary>
    /// 新的消除方
    /// </summary>
    public int[][] RefreshEliminate(int[][] State, bool ChangeAll)
    {
        // Changes the array in place and returns the same reference; ChangeAll true rerolls every
        // cell, false fills only cells equal to -1.
        for (int i = 0; i < State.Length; i++)
        {
            for (int j = 0; j < State[i].Length; j++)
            {
                if (State[i][j] == -1 || ChangeAll)
                {
                    State[i][j] = Random.Range(0, randomNumber);
                }
            }
        }
        return State;
    }

    /// <summary>
    /// Logs each match's coordinates, then empties those cells without refilling them.
    /// </summary>
    public void FindEliminate()
    {
        print("FindEliminate");
        List<Vector2[]> showEliminateList = CheckEliminate(lattice);
        for (int i = 0; i < showEliminateList.Count; i++)
        {
            string addInfo = string.Empty;
            for (int j = 0; j < showEliminateList[i].Length; j++)
            {
                addInfo += "  :  " + showEliminateList[i][j];
            }
            print(addInfo);
        }
        lattice = RemoveEliminate(lattice, showEliminateList);
    }

    public void FilledEliminate()
    {
        lattice = FilledEliminate(lattice);
    }
    /// <summary>
    /// 处理消除sc
    /// </summary>
    /// <param name="StateLattice">代消块</param>
    /// <param name="RemoveList">消除的数组</param>
    private int[][] RemoveEliminate(int[][] StateLattice, List<Vector2[]> RemoveList)
    {
        for (int i = 0; i < RemoveList.Count; i++)
        {
            foreach (Vector2 rList in RemoveList[i])
            {
                StateLattice[(int)rList.x][(int)rList.y] = -1;
            }
        }
        return StateLattice;
    }

    /// <summary>
    /// Shifts tiles toward the high end of each inner array, and empty cells end up at the low end.
    /// Example: [1,-1,2,-1] becomes [1,-1,-1,2], then [-1,-1,1,2]. The length of the first inner
    /// array is used for every one, so all must be the same length.
    /// </summary>
    private int[][] FilledEliminate(int[][] StateLattice)
    {
        for (int i = 0; i < StateLattice.Length; i++)
        {
            for (int j = StateLattice[0].Length - 1; j > -1; j--)
            {
                if (StateLattice[i][j] == -1)
                {
                    for (int k = j; k > -1; k--)
                    {
                        if (StateLattice[i][k] != -1)
                        {
                            StateLattice[i][j] = StateLattice[i][k];
                            StateLattice[i][k] = -1;
                            break;
                        }
                    }
                }
            }
        }
        return StateLattice;
    }

    public void AddEliminate()
    {
        lattice = RefreshEliminate(lattice, false);
    }
    /// <summary>
    /// 扫描可消除的块并返回
    /// </summary>
    /// <param name="State">待扫描的块</param>
    /// <returns>返回可消除块的坐标列表</returns>
    private List<Vector2[]> CheckEliminate(int[][] State)
    {
        // Each cell is tried as an anchor for each pattern. The pattern's offsets are added to the
        // anchor, and a run counts only if every offset lands inside the grid and holds the same
        // value as the first. Runs that overlap are listed separately, so four equal tiles in a
        // row give two 3-cell entries.
        List<Vector2[]> returnList = new List<Vector2[]>();

        for (int i = 0; i < State.Length; i++)//横
        {
            for (int j = 0; j < State[i].Length; j++)//竖
            {
                for (int k = 0; k < EliminateType.eliminateType.Count; k++)//类型
                {
                    Vector2[] nowType = (Vector2[])EliminateType.eliminateType[k];
                    int interimValue = -1;
                    bool allFound = true;
                    Vector2[] thisValue = new Vector2[nowType.Length];
                    for (int l = 0; l < nowType.Length; l++)
                    {
                        int addi = i + (int)nowType[l].x;
                        int addj = j + (int)nowType[l].y;
                        // The outer bound is tested first so that State[addi] is never read out of
                        // range; only upper bounds are checked, so pattern offsets must not be
                        // negative.
                        if (addi >= State.Length || addj >= State[addi].Length)
                        {
                            allFound = false;
                            break;
                        }
                        int nowValue = State[addi][addj];
                        if (l == 0)
                        {
                            interimValue = nowValue;
                        }
                        else if (interimValue != nowValue)
                        {
                            allFound = false;
                            break;
                        }
                        thisValue[l] = new Vector2(addi, addj);
                    }
                    if (allFound)
                    {
                        returnList.Add(thisValue);
                    }
                }
            }
        }
        return returnList;
    }

    /// <summary>
    /// Builds State.x arrays, each State.y long and holding default values; (6,8) gives six arrays
    /// of eight zeros.
    /// </summary>
    public T[][] Two_Dimensional<T>(Vector2 State)
    {
        T[][] interimState = new T[(int)State.x][];
        for (int i = 0; i < State.x; i++)
        {
            interimState[i] = new T[(int)State.y];
        }
        return interimState;
    }

    public void EditorShow()
    {
        lattice = Two_Dimensional<int>(new Vector2(6, 8));
        // The fresh random grid may already contain matches; Remove clears them later in the same
        // Update.
        lattice = RefreshEliminate(lattice, true);
    }

    /// <summary>
    /// 添加选中的物体
    /// </summary>
    /// <param name="StatePoint">选中的物体坐标</param>
    /// <returns>重复的话返回false，没有的话返回true</returns>
    public bool AddHaveSelectObject(Vector2 StatePoint)
    {
        for (int i = 0; i < haveSelectObject.Count; i++)
        {
            if (StatePoint == haveSelectObject[i].selectPoint)
                return false;
        }
        haveSelectObject.Add(new SelectObject(StatePoint, Time.time + 1.5f));
        return true;
    }

    private void UpdateReduceHaveSelectObject()
    {
        for (int i = 0; i < haveSelectObject.Count; i++)
        {
            if (Time.time > haveSelectObject[i].selectTime)
            {
                haveSelectObject.RemoveAt(i);
                // Steps back so that the element shifted into the freed slot is checked too.
                i--;
            }
        }
    }
}
/// <summary>
/// Grid coordinate of a selected cell, plus the absolute Time.time at which that selection expires.
/// </summary>
[System.Serializable]
public class SelectObject
{
    public Vector2 selectPoint;
    public float selectTime;
    public SelectObject(Vector2 StatePoint, float StateTime)
    {
        selectPoint = StatePoint;
        selectTime = StateTime;
    }
}
/// <summary>
/// Match patterns as Vector2[] offsets from an anchor cell; the cast in CheckEliminate requires
/// every entry to be a Vector2[], and the first offset supplies the value to compare against.
/// </summary>
public static class EliminateType
{
    public static System.Collections.ArrayList eliminateType;
    static EliminateType()
    {
        eliminateType = new System.Collections.ArrayList();
        //最普通的横向3连消除
        eliminateType.Add(new Vector2[] { new Vector2(0, 0), new Vector2(1, 0), new Vector2(2, 0) });
        //最普通的竖向3连消除
        eliminateType.Add(new Vector2[] { new Vector2(0, 0), new Vector2(0, 1), new Vector2(0, 2) });
    }
}
