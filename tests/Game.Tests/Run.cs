using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts each test on a fresh engine, a fresh save folder and the game's statics as at launch.</summary>
public static class Run
{
	public static void Fresh()
	{
		Engine.Reset();
		string folder = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		Engine.PersistentDataPath = folder;
		Engine.DataPath = folder;
		typeof(ZGameClass).TypeInitializer.Invoke(null, null);
		HostScenes.Register();
	}
}
