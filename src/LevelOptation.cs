/// <summary>
/// Option tables of the 24 levels (0 to 23), indexed by ZGameClass.level.
/// </summary>
public static class LevelOptation
{
	/// <summary>
	/// One level's options, built by position, so Level(120, 1, 1) means a 120-second limit with
	/// background and table 1.
	/// </summary>
	public class Level
	{
		public float levelTime;		//0 - no time limit
		public int bgCount;			//Bg/Scene_N
		public int tableCount;		//Table/taizi_N

		public Level(float LevelTime, int BgCount, int TableCount)
		{
			levelTime = LevelTime;
			bgCount = BgCount;
			tableCount = TableCount;
		}
	}

	/// <summary>
	/// Wraps an int array so that each level can carry its own list; nothing here checks the
	/// array's length or values.
	/// </summary>
	public class LevelPlayer
	{
		public int[] players;

		public LevelPlayer(int[] Players)
		{
			players = Players;
		}
	}

	//siege Normal, boss FlagBattle, defend Defend, escape LevelThree, hunting and limit spendTime (limit: levelTime > 0)
	public static LevelType[] LevelTypes = new LevelType[]
	{
		LevelType.Normal, LevelType.Normal, LevelType.Normal, LevelType.Defend, LevelType.FlagBattle, LevelType.LevelThree,
		LevelType.spendTime, LevelType.Normal, LevelType.spendTime, LevelType.FlagBattle, LevelType.Defend, LevelType.spendTime,
		LevelType.spendTime, LevelType.Normal, LevelType.FlagBattle, LevelType.LevelThree, LevelType.Normal, LevelType.spendTime,
		LevelType.Defend, LevelType.FlagBattle, LevelType.LevelThree, LevelType.Normal, LevelType.Normal, LevelType.FlagBattle
	};

	/// <summary>
	/// Read by level index 0 to 23, so any other index throws. Each row of six shares bgCount and
	/// tableCount, both equal to level / 6, so level 13 gives 2. Only levels 8 and 12 have a limit,
	/// 120 and 180 seconds. LevelScene.Build treats a spendTime level with levelTime 0 as a hunt,
	/// so the spendTime levels 6, 11 and 17 are hunts while 8 and 12 are timed.
	/// </summary>
	public static Level[] GameLevel = new Level[]
	{
		new Level(0, 0, 0), new Level(0, 0, 0), new Level(0, 0, 0), new Level(0, 0, 0), new Level(0, 0, 0), new Level(0, 0, 0),
		new Level(0, 1, 1), new Level(0, 1, 1), new Level(120, 1, 1), new Level(0, 1, 1), new Level(0, 1, 1), new Level(0, 1, 1),
		new Level(180, 2, 2), new Level(0, 2, 2), new Level(0, 2, 2), new Level(0, 2, 2), new Level(0, 2, 2), new Level(0, 2, 2),
		new Level(0, 3, 3), new Level(0, 3, 3), new Level(0, 3, 3), new Level(0, 3, 3), new Level(0, 3, 3), new Level(0, 3, 3)
	};

	//sound-name prefix (+"start", +"loop")
	public static string[] BgName = new string[]
	{
		"Bg0_", "Bg0_", "Bg0_", "Bg0_", "Boss_", "Bg0_",
		"Bg1_", "Bg1_", "Bg1_", "Boss_", "Bg1_", "Bg1_",
		"Bg2_", "Bg2_", "Boss_", "Bg2_", "Bg2_", "Bg2_",
		"Bg3_", "Boss_", "Bg3_", "Bg3_", "Bg3_", "Boss_"
	};

	/// <summary>
	/// Rises by 50 every six levels as 100 + 50 * (level / 6), so level 19 gives 100 + 50 * 3 =
	/// 250.
	/// </summary>
	public static int[] LevelGold = new int[]
	{
		100, 100, 100, 100, 100, 100,
		150, 150, 150, 150, 150, 150,
		200, 200, 200, 200, 200, 200,
		250, 250, 250, 250, 250, 250
	};

	/// <summary>
	/// Every one of the 24 entries holds the single index 0.
	/// </summary>
	public static LevelPlayer[] playerlevel = new LevelPlayer[]
	{
		new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0}),
		new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0}),
		new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0}),
		new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0})
	};

	/// <summary>
	/// Also { 0 } in every entry. EnemyLists is a separate table whose only non-null rows sit at
	/// the Defend levels 3, 10 and 18, so every other level reads null there.
	/// </summary>
	public static LevelPlayer[] enemyLevel = new LevelPlayer[]
	{
		new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0}),
		new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0}),
		new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0}),
		new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0}), new LevelPlayer(new int[]{0})
	};

	//enemy waves of the Defend levels (indices into DefendLevel.enemyObjectPrefabs, seconds to the next wave)
	public static DefendList[][] EnemyLists = new DefendList[][]
	{
		null, null, null,
		new DefendList[]{ new DefendList(new int[]{0}, 10), new DefendList(new int[]{0, 0}, 10), new DefendList(new int[]{0, 1}, 10) },
		null, null, null, null, null, null,
		new DefendList[]{ new DefendList(new int[]{0, 1}, 10), new DefendList(new int[]{1, 1}, 10), new DefendList(new int[]{0, 1, 1}, 10) },
		null, null, null, null, null, null, null,
		new DefendList[]{ new DefendList(new int[]{0, 0, 1}, 10), new DefendList(new int[]{1, 1, 1}, 10), new DefendList(new int[]{0, 0, 1, 1}, 10) },
		null, null, null, null, null
	};
}
