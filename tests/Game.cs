using System.Linq;
using UnityEngine;

/// <summary>Plays the game through the host's own commands and reads what it printed.</summary>
static class Game
{
	public static void Start (params string[] commands) {
		Host.Start();
		Do(commands);
	}

	public static void Do (params string[] commands) {
		foreach (string command in commands) Host.Do(command);
	}

	public static int Count (string text) { return Engine.Lines.Count(l => l.EndsWith("] " + text)); }

	public static bool Printed (string text) { return Count(text) > 0; }

	public static GameObject Get (string name) { return Engine.Lookup(name); }

	public static T Get<T> (string name) where T : Component { return Engine.Lookup(name).GetComponent<T>(); }
}
