using System;
using UnityEngine;

/// <summary>The start: builds Logo, then runs one typed command per line until quit or end of input.</summary>
public static class Program
{
	public static void Main()
	{
		HostScenes.Register();
		Engine.LoadSceneNow("Logo");
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
			Commands.Run(line);
		// The player's process ends here, with any threads the scripts started (ZNetWork's receive loops).
		Environment.Exit(0);
	}
}
