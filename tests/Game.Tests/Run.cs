using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts each test on a fresh engine, a fresh save folder and the game's statics as at launch.</summary>
public static class Run
{
	static List<(FieldInfo field, object value)> launch;

	public static void Fresh()
	{
		Engine.Reset();
		string folder = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		Engine.PersistentDataPath = folder;
		Engine.DataPath = folder;
		ZDK.Paid = false;
		// The game's static fields as they were before the first test ran.
		if (launch == null)
			launch = typeof(ZGameClass).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters)
				.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				.Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, Copy(f.GetValue(null)))).ToList();
		foreach (var (field, value) in launch)
			field.SetValue(null, Copy(value));
		HostScenes.Register();
	}

	static object Copy(object value)
	{
		if (value is Array array) return array.Clone();
		if (value is IList list && value.GetType().IsGenericType) return Activator.CreateInstance(value.GetType(), list);
		return value;
	}
}
