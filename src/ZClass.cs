/// <summary>
/// Holds a fixed two-row DrumsType table and ArrayAdd, which returns a new array with State's items
/// followed by AddState's.
/// </summary>
public static class ZClass
{
	public static DrumsType[,] haveDrumsType = new DrumsType[,]
	{
		{ DrumsType.Pata, DrumsType.Pata, DrumsType.Pata, DrumsType.Pon },
		{ DrumsType.Pon, DrumsType.Pon, DrumsType.Pata, DrumsType.Pon }
	};

	public static T[] ArrayAdd<T>(T[] State, T[] AddState)
	{
		T[] ReturnArray = new T[State.Length + AddState.Length];
		State.CopyTo(ReturnArray, 0);
		AddState.CopyTo(ReturnArray, State.Length);
		return ReturnArray;
	}
}
