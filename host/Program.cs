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
	}
}
