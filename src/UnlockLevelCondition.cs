/// <summary>
/// A class with only a constructor taking level, player and state integers.
/// </summary>
public class UnlockLevelCondition
{
	public UnlockLevelCondition( int Level, int Player, int State )
	{
	}
}
