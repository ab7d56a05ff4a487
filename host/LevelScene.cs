using UnityEngine;

/// <summary>Builds "Level_N", the level's content that GameLoad loads additively into the Game scene: the floor, gold, a
/// notice board, and per level type the enemies, the goal (WinTag), buildings and the props of LevelContent. Each object
/// finds the Game scene by tag or type.</summary>
public static class LevelScene
{
	public static void Build(int level)
	{
		Floor();
		Coin(new Vector3(8, 0.5f, 0));
		Coin(new Vector3(11, 0.5f, 0));
		if (level > 1)
			LevelContent.Board(3);

		LevelType type = LevelOptation.LevelTypes[level];
		switch (type)
		{
			case LevelType.Defend:
				// the waves come from DefendLevel (Game scene); the house must stand
				Building("Home0", new Vector3(-8, 1.5f, 0), 1, 300).lost = true;
				break;
			case LevelType.FlagBattle:
				LevelContent.Boss(level);
				WinTag(32);
				break;
			case LevelType.LevelThree:
				// two foot soldiers only: the army must fight through them and the storms before the chaser comes
				Enemies(new float[] { 16, 19 });
				LevelContent.Chase(level);
				WinTag(44);
				break;
			default:
				bool hunt = type == LevelType.spendTime && LevelOptation.GameLevel[level].levelTime == 0;
				if (level != 0 && !hunt)
					Enemies(new float[] { 16, 19, 22 });
				if (hunt)
					LevelContent.Hunt(level);
				BuildingProperty castle = null;
				if (System.Array.IndexOf(Siege, level) >= 0)
					castle = Building("Castle", new Vector3(30, 1.5f, 0), -1, 200);
				LevelContent.Siege(level, castle);
				WinTag(level == 0 ? 100 : 40);
				break;
		}
	}

	/// <summary>The levels whose texts tell of a siege: a building stands in the way.</summary>
	static readonly int[] Siege = { 2, 7, 13, 16, 21, 22 };

	/// <summary>The ground: solid for the units' controllers, with a trigger of the same tag for what falls on it (gold).</summary>
	static void Floor()
	{
		GameObject floor = Go("Floor", new Vector3(50, -0.5f, 0));
		floor.tag = "Floor";
		floor.AddComponent<BoxCollider>().size = new Vector3(400, 1, 20);
		GameObject surface = new GameObject("FloorTrigger");
		surface.transform.parent = floor.transform;
		surface.transform.localPosition = Vector3.zero;
		surface.tag = "Floor";
		BoxCollider trigger = surface.AddComponent<BoxCollider>();
		trigger.size = new Vector3(400, 1, 20);
		trigger.isTrigger = true;
	}

	static void Enemies(float[] xs)
	{
		GameObject prefab = Prefabs.Enemy(0);
		foreach (float x in xs)
			Object.Instantiate(prefab, new Vector3(x, 0, 0), new Quaternion(0, 0, 0, 1));
	}

	static void Coin(Vector3 position)
	{
		Gold gold = Object.Instantiate(Prefabs.Coin()) as Gold;
		gold.transform.position = position;
	}

	/// <summary>The goal: the army wins when one of its units walks into this trigger.</summary>
	static void WinTag(float x)
	{
		GameObject goal = Go("WinTag", new Vector3(x, 2, 0));
		BoxCollider box = goal.AddComponent<BoxCollider>();
		box.isTrigger = true;
		box.size = new Vector3(2, 6, 20);
		goal.AddComponent<WinTag>();
	}

	internal static BuildingProperty Building(string name, Vector3 position, int team, float hp)
	{
		GameObject go = Go(name, position);
		go.tag = "Building";
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = new Vector3(2, 3, 2);
		go.AddComponent<MeshRenderer>();
		BuildingProperty building = go.AddComponent<BuildingProperty>();
		building.team = team;
		building.maxHp = hp;
		building.haveState = 2;
		building.ani = go.AddComponent<Animation>();
		building.collider = new Collider[] { box };
		return building;
	}

	static GameObject Go(string name, Vector3 position)
	{
		GameObject go = new GameObject(name);
		go.transform.position = position;
		return go;
	}
}
