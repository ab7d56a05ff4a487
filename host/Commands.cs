/*
 * Reads one typed line, splits it into a command word and its arguments, and carries the command
 * out. A command can advance the engine, press a key, tap a screen point, send a message or run a
 * context-menu method on a named live object, add a component, print saved prefs or the scene's
 * state, start a level, or quit. Any exception inside a command is caught in Run and printed as a
 * single "error:" line. The key, tap and send commands each advance the engine one step after
 * acting.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>The typed commands: the player's and the editor's part, one line at a time.</summary>
public static class Commands
{
	const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

	// Keys the game saves (ZGameClass, Share, ZPurchase and the game scripts); "" marks a string key.
	static readonly string[] IntKeys = { "IsOnce", "Gold", "money", "BgState", "FxState", "maxPlayNumber", "player0Level", "player1Level",
		"player2Level", "havePlayer0Count", "havePlayer1Count", "havePlayer2Count", "PlayerUnlock0", "PlayerUnlock1", "PlayerUnlock2",
		"HaveShare", "eliteHaveDiamond", "HaveRandomDiamond" };
	static readonly string[] StringKeys = { "LevelUnlock", "FerverUnlock", "haveDateLevel", "ShareLevel", "LastDate", "serial" };

	public static void Run(string line)
	{
		// Null separators split on any whitespace and empty entries are dropped, so "  tap 10  20
		// " gives three words and a blank line returns at once.
		string[] word = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0)
			return;
		try
		{
			switch (word[0])
			{
			case "wait":
				Engine.Run(Number(word, 1));
				break;
			case "key":
				Engine.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), Arg(word, 1)));
				Engine.Step();
				break;
			case "tap":
				Engine.Tap(Number(word, 1), Number(word, 2));
				Engine.Step();
				break;
			case "send":
				Send(Live(Arg(word, 1)), Arg(word, 2), word.Length > 3 ? word[3] : null);
				Engine.Step();
				break;
			case "add":
				if (Live(Arg(word, 1)).AddComponent(Arg(word, 2)) == null)
					throw new ArgumentException("no component type " + word[2]);
				break;
			case "menu":
				// All words after the object name are rejoined with single spaces, so "menu Cam
				// Reset View" looks for the item "Reset View".
				Menu(Live(Arg(word, 1)), string.Join(" ", word.Skip(2)));
				break;
			case "prefs":
				// PlayerPrefs cannot list its keys, so only these known keys are printed, and only
				// the ones present.
				foreach (string key in IntKeys.Where(PlayerPrefs.HasKey))
					Console.WriteLine(key + " = " + PlayerPrefs.GetInt(key));
				foreach (string key in StringKeys.Where(PlayerPrefs.HasKey))
					Console.WriteLine(key + " = " + PlayerPrefs.GetString(key));
				break;
			case "show":
				Show();
				break;
			case "play":
				Play(word);
				break;
			case "quit":
				Application.Quit();
				break;
			default:
				Console.WriteLine("error: unknown command " + word[0]);
				break;
			}
		}
		catch (Exception e)
		{
			Console.WriteLine("error: " + e.Message);
		}
	}

	static string Arg(string[] word, int i)
	{
		if (i >= word.Length)
			throw new ArgumentException(word[0] + ": missing argument");
		return word[i];
	}

	static float Number(string[] word, int i)
	{
		return float.Parse(Arg(word, i), CultureInfo.InvariantCulture);
	}

	static GameObject Live(string name)
	{
		GameObject go = Engine.Find(name);
		if (go == null)
			throw new ArgumentException("no object " + name);
		return go;
	}

	// The game's components on a live object, found through the types that could be there.
	static Component[] Parts(GameObject go)
	{
		// Asks the object for each concrete Component type in the two assemblies. Transform is
		// left out, and Distinct drops a component that several types return, such as a base type
		// and its subclass.
		return typeof(ZGameClass).Assembly.GetTypes().Concat(typeof(UILabel).Assembly.GetTypes())
			.Where(t => typeof(Component).IsAssignableFrom(t) && !t.IsAbstract)
			.Select(t => go.GetComponent(t)).Where(c => c != null && c.GetType() != typeof(Transform)).Distinct().ToArray();
	}

	// As a button does; a typed argument becomes the handler's parameter type (int, float, bool or string).
	static void Send(GameObject go, string method, string arg)
	{
		if (arg == null)
		{
			go.SendMessage(method);
			return;
		}
		object value = arg;
		foreach (Component part in Parts(go))
		{
			// The first component with a one-parameter method of that name decides the type: with
			// Buy(int), "send Shop Buy 3" sends the int 3, and a string that won't convert throws.
			// If no method matches, the string itself is sent.
			MethodInfo m = part.GetType().GetMethods(Members).FirstOrDefault(x => x.Name == method && x.GetParameters().Length == 1);
			if (m != null)
			{
				value = Convert.ChangeType(arg, m.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture);
				break;
			}
		}
		go.SendMessage(method, value);
	}

	static void Menu(GameObject go, string item)
	{
		foreach (Component part in Parts(go))
		{
			foreach (MethodInfo m in part.GetType().GetMethods(Members))
			{
				// The attribute is matched by its type name, and its first constructor argument is
				// the item text. The first match is invoked with no arguments.
				CustomAttributeData menu = m.GetCustomAttributesData().FirstOrDefault(a => a.AttributeType.Name == "ContextMenu");
				if (menu != null && (string)menu.ConstructorArguments[0].Value == item)
				{
					m.Invoke(part, null);
					return;
				}
			}
		}
		throw new ArgumentException("no menu item " + item + " on " + go.name);
	}

	static void Show()
	{
		Console.WriteLine("scene " + Application.loadedLevelName + "  gold " + ZGameClass.gold + "  money " + ZGameClass.money
			+ "  level " + ZGameClass.level + "  GameState " + ZGameClass.GameState);
		foreach (GameObject go in Engine.Objects)
		{
			UILabel label = go.GetComponent<UILabel>();
			if (label != null && go.active && !string.IsNullOrEmpty(label.text))
				Console.WriteLine("  " + go.name + ": " + label.text.Replace("\n", " ").Trim());
		}
	}

	// What Menu and Shop do: the level, the army (hero, the level's free unit, one unit per slot given), then Game.
	static void Play(string[] word)
	{
		// The level is truncated, so "play 3.7" plays level 3.
		int level = (int)Number(word, 1);
		ZGameClass.SetLevel(level);
		ZGameClass.shopShowPanel = 0;
		ZGameClass.haveSelectPlayerList.Clear();
		ZGameClass.haveSelectPlayerList.Add(0);
		if (level == 0)
			ZGameClass.haveSelectPlayerList.Add(1);
		if (level == 4)
			ZGameClass.haveSelectPlayerList.Add(2);
		if (level == 14)
			ZGameClass.haveSelectPlayerList.Add(3);
		for (int i = 2; i < word.Length; i++)
			ZGameClass.haveSelectPlayerList.Add(int.Parse(word[i]) + 1);
		ZGameClass.LoadScene("Game");
		// Waits at most ten steps for the scene to load; if it has not loaded by then, Play
		// returns without an error.
		for (int i = 0; i < 10 && Application.loadedLevelName != "Game"; i++)
			Engine.Step();
	}
}
