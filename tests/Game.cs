using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>Plays the game through the host's own commands and reads what it printed.</summary>
static class Game
{
	public static void Start (params string[] commands) {
		Fresh();
		Host.Start();
		Do(commands);
	}

	public static void Offline (params string[] commands) {
		Fresh();
		Host.Start(true);
		Do(commands);
	}

	static readonly Dictionary<FieldInfo, object> first = new Dictionary<FieldInfo, object>();

	/// <summary>The game's static fields back at their first values, as in a new process.</summary>
	static void Fresh () {
		foreach (Type t in typeof(AppInAppGetter).Assembly.GetTypes())
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsLiteral && !f.IsInitOnly) {
					if (!first.ContainsKey(f)) first[f] = f.GetValue(null);
					f.SetValue(null, first[f]);
				}
	}

	public static void Do (params string[] commands) {
		foreach (string command in commands) Host.Do(command);
	}

	public static int Count (string text) { return Engine.Lines.Count(l => l.EndsWith("] " + text)); }

	public static bool Printed (string text) { return Count(text) > 0; }

	public static GameObject Get (string name) { return Engine.Lookup(name); }

	public static T Get<T> (string name) where T : Component { return Engine.Lookup(name).GetComponent<T>(); }
}
