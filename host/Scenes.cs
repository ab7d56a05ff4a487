using UnityEngine;

/// <summary>Registers every scene the scripts load by name; the order is the build index.</summary>
public static class HostScenes
{
	public static void Register()
	{
		Engine.RegisterScene("Logo", MenuScenes.Logo);
		Engine.RegisterScene("Menu", MenuScenes.Menu);
		Engine.RegisterScene("ToNull", MenuScenes.ToNull);
		Engine.RegisterScene("Shop", MenuScenes.Shop);
		Engine.RegisterScene("Game", GameScene.Build);
		Engine.RegisterScene("Try", MenuScenes.Try);
		for (int i = 0; i < 24; i++)
		{
			int level = i;
			Engine.RegisterScene("Level_" + level, () => LevelScene.Build(level));
		}
	}
}
