/// <summary>
/// One enemy wave: prefab indices, and the seconds until the next wave.
/// </summary>
[System.Serializable]
public class DefendList
{
	public int[] intList;
	public float nextTime;

	public DefendList(int[] IntList, float NextTime)
	{
		intList = IntList;
		nextTime = NextTime;
	}
}
