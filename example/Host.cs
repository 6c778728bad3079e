// The host program: it does the engine's part for the game's scripts. It registers a builder for
// each scene it knows (Scenes.cs), starts the server stand-in, loads the Splash scene, runs frames
// and reads typed commands that stand in for the player's hands and the engine's own events.
// Started with --offline it leaves the server stand-in off, as a device without network.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host
{
	static void Main (string[] args) {
		Start(args.Contains("--offline"));
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Do(line);
	}

	/// <summary>Starts the game afresh from its first scene, online or as a device without network.</summary>
	public static void Start (bool offline = false) {
		if (offline) Server.Stop();
		else Server.Start();
		Application.internetReachability = offline ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork;
		Engine.Reset();
		Scenes.Register();
		Engine.Load("Splash");
	}

	/// <summary>One typed command: wait S, click NAME, drag NAME TARGET, key back, send NAME MESSAGE, load SCENE, show NAME, quit.</summary>
	public static void Do (string command) {
		string[] words = command.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		string rest = string.Join(" ", words.Skip(1));
		GameObject target;
		switch (words[0]) {
		case "wait":
			Engine.Run(float.Parse(rest, CultureInfo.InvariantCulture));
			break;
		case "click":
			if ((target = Find(rest)) == null) break;
			Engine.Press(target.transform.position);
			Engine.Frame();
			Engine.Release();
			Engine.Frame();
			break;
		case "drag":
			GameObject to = Find(words.Last());
			if ((target = Find(words[1])) == null || to == null) break;
			Vector3 a = target.transform.position, b = to.transform.position;
			Engine.Press(a);
			Engine.Frame();
			for (int i = 1; i <= 10; i++) {
				Engine.Move(new Vector3(a.x + (b.x - a.x) * i / 10, a.y + (b.y - a.y) * i / 10, 0));
				Engine.Frame();
			}
			Engine.Release();
			Engine.Frame();
			break;
		case "key":
			Engine.Back();
			Engine.Frame();
			break;
		case "send":
			if ((target = Find(string.Join(" ", words.Skip(1).Take(words.Length - 2)))) == null) break;
			target.SendMessage(words.Last(), SendMessageOptions.RequireReceiver);
			Engine.Frame();
			break;
		case "load":
			Application.LoadLevel(rest);
			Engine.Frame();
			break;
		case "show":
			if ((target = Find(rest)) != null) Engine.Say(Describe(target));
			break;
		case "quit":
			Engine.quit = true;
			break;
		default:
			Console.WriteLine("commands: wait S, click NAME, drag NAME TARGET, key back, send NAME MESSAGE, load SCENE, show NAME, quit");
			break;
		}
	}

	static GameObject Find (string name) {
		GameObject g = Engine.Lookup(name);
		if (g == null) Console.WriteLine("no object named " + name);
		return g;
	}

	static string Describe (GameObject g) {
		string text = g.name + ": " + (g.activeInHierarchy ? "active" : "inactive") + ", position " + g.transform.position;
		SpriteRenderer render = g.GetComponent<SpriteRenderer>();
		if (render != null) text += ", sprite " + (render.sprite == null ? "none" : render.sprite.name);
		Animator animator = g.GetComponent<Animator>();
		if (animator != null) text += ", animator " + (animator.enabled ? "on" : "off") + " speed " + animator.speed + " state " + animator.GetInteger("state");
		return text;
	}
}
