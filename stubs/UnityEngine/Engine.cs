// A plain stand-in for the Unity engine, not the engine: no renderer, no physics, no sound.
// It keeps the scene's objects, runs frames (Awake, OnEnable, Start, Update, Invoke, coroutines,
// pointer and trigger messages, Destroy, LoadLevel) and prints what a player would see or hear.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float Step = 0.02f;
		public static float time;
		public static bool quit;
		internal static bool building, down, back;
		internal static Vector3 pointer;
		static bool held, released;
		static GameObject pressed, hover;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static readonly List<Timer> timers = new List<Timer>();
		static readonly List<KeyValuePair<MonoBehaviour, IEnumerator>> routines = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();
		static readonly List<Object> doomed = new List<Object>();
		static readonly HashSet<Tuple<Collider2D, Collider2D>> touching = new HashSet<Tuple<Collider2D, Collider2D>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static string pendingLoad;
		public static readonly List<string> Lines = new List<string>();

		class Timer { public float at, repeat; public Component owner; public string method; public Action act; }

		public static void Say (string text) {
			string line = string.Format(System.Globalization.CultureInfo.InvariantCulture, "[{0,6:0.00}] {1}", time, text);
			Lines.Add(line);
			Console.WriteLine(line);
		}

		public static void Register (string scene, Action builder) { builders[scene] = builder; }

		/// <summary>Empties the whole scene, kept objects too, and the engine's state.</summary>
		public static void Reset () {
			foreach (GameObject o in objects.ToList()) Remove(o);
			Time.timeScale = 1; AudioListener.pause = false;
			timers.Clear(); routines.Clear(); doomed.Clear(); touching.Clear(); Lines.Clear();
			PlayerPrefs.DeleteAll();
			time = 0; quit = false; held = down = back = released = false; pressed = hover = null; pendingLoad = null;
		}

		public static void Load (string scene) {
			pendingLoad = null;
			foreach (GameObject o in objects.ToList()) if (!o.keep) Remove(o);
			Action builder;
			if (builders.TryGetValue(scene, out builder)) {
				Say("scene " + scene + " loaded");
				building = true;
				try { builder(); } finally { building = false; }
			} else Say("scene " + scene + " has no builder here: empty scene");
			foreach (GameObject o in objects.ToList()) if (o.parent == null && o.activeSelf && !o.awake) Wake(o);
		}

		/// <summary>An object kept out of the scene, for Instantiate to copy.</summary>
		public static GameObject Prefab (string name) {
			GameObject g = new GameObject(name) { prefab = true };
			objects.Remove(g);
			return g;
		}

		/// <summary>An object in the scene by name, active or not.</summary>
		public static GameObject Lookup (string name) {
			return objects.LastOrDefault(o => o.name == name);
		}

		/// <summary>Runs frames for that many seconds of real time; the game's time stands still while it is paused.</summary>
		public static void Run (float seconds) {
			for (int n = (int)Math.Round(seconds / Step); n > 0 && !quit; n--) Frame();
		}

		public static void Press (Vector3 at) { pointer = at; down = held = true; }
		public static void Move (Vector3 to) { pointer = to; }
		public static void Release () { released = true; }
		public static void Back () { back = true; }

		public static void Frame () {
			// Every frame lasts a fixed 0.02 s times timeScale, unlike Unity, where deltaTime is
			// the measured frame time.
			Time.deltaTime = Step * Time.timeScale;
			time += Time.deltaTime;
			foreach (MonoBehaviour b in Live<MonoBehaviour>())
				if (b.enabled && !b.started && !b.gone) { b.started = true; Call(b, "Start"); }
			Pointer();
			foreach (MonoBehaviour b in Live<MonoBehaviour>())
				if (b.enabled && b.started && !b.gone) Call(b, "Update");
			Triggers();
			foreach (Timer t in timers.ToList()) {
				if (t.owner != null && t.owner.gone) { timers.Remove(t); continue; }
				if (t.at > time + 1e-4f || !timers.Contains(t)) continue;
				if (t.repeat > 0) t.at += t.repeat; else timers.Remove(t);
				if (t.act != null) t.act(); else Call(t.owner, t.method);
			}
			// Each coroutine moves on one step per frame whatever it yields, so unlike Unity a
			// WaitForSeconds or a yielded request does not hold it.
			foreach (var r in routines.ToList()) {
				if (r.Key.gone || !r.Key.gameObject.activeInHierarchy) routines.Remove(r);
				else if (!Resume(r.Value)) routines.Remove(r);
			}
			down = back = false;
			foreach (Object o in doomed.ToList()) {
				GameObject g = o as GameObject;
				if (g != null) Remove(g);
				else if (o is Component && !o.gone) {
					Component c = (Component)o;
					Call(c, "OnDestroy");
					c.gone = true;
					c.gameObject.components.Remove(c);
				}
			}
			doomed.Clear();
			if (pendingLoad != null) Load(pendingLoad);
		}

		static List<T> Live<T> () where T : Component {
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToList();
		}

		static void Pointer () {
			if (pressed != null && pressed.gone) pressed = null;
			if (hover != null && hover.gone) hover = null;
			GameObject hit = HitAt(pointer);
			if (hit != hover) {
				if (hover != null) hover.Send("OnMouseExit", null, false);
				if (hit != null) hit.Send("OnMouseEnter", null, false);
				hover = hit;
			}
			if (down) { pressed = hit; if (hit != null) hit.Send("OnMouseDown", null, false); }
			else if (held && pressed != null) pressed.Send("OnMouseDrag", null, false);
			if (released) {
				held = released = false;
				if (pressed != null) {
					pressed.Send("OnMouseUp", null, false);
					if (hit == pressed) pressed.Send("OnMouseUpAsButton", null, false);
				}
				pressed = null;
			}
		}

		/// <summary>The object whose enabled collider holds the point; of several, the one centred nearest.</summary>
		public static GameObject HitAt (Vector3 p) {
			return Live<Collider2D>().Where(c => c.OverlapPoint(new Vector2(p.x, p.y)))
				.OrderBy(c => Math.Abs(c.transform.position.x - p.x) + Math.Abs(c.transform.position.y - p.y))
				.Select(c => c.gameObject).FirstOrDefault();
		}

		/// <summary>
		/// Any two enabled, overlapping colliders on different objects get OnTriggerEnter2D once,
		/// when they first meet. Unlike Unity, no Rigidbody2D or isTrigger is needed, and no stay
		/// or exit message is ever sent.
		/// </summary>
		static void Triggers () {
			List<Collider2D> all = Live<Collider2D>().Where(c => c.enabled).ToList();
			var now = new HashSet<Tuple<Collider2D, Collider2D>>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++) {
					if (all[i].gameObject == all[j].gameObject || !all[i].Overlaps(all[j])) continue;
					var pair = Tuple.Create(all[i], all[j]);
					now.Add(pair);
					if (touching.Contains(pair)) continue;
					all[i].gameObject.Send("OnTriggerEnter2D", all[j], false);
					all[j].gameObject.Send("OnTriggerEnter2D", all[i], false);
				}
			touching.Clear();
			touching.UnionWith(now);
		}

		static bool Resume (IEnumerator routine) {
			try { return routine.MoveNext(); }
			catch (Exception e) { Say("exception: " + e.GetType().Name + ": " + e.Message); return false; }
		}

		internal static void Wake (GameObject g) {
			if (!g.awake) {
				g.awake = true;
				foreach (Component c in g.components.ToList()) Call(c, "Awake");
			}
			if (!g.activeInHierarchy) return;
			foreach (Behaviour b in g.components.OfType<Behaviour>().ToList()) if (b.enabled) Call(b, "OnEnable");
			foreach (GameObject child in objects.Where(o => o.parent == g && o.activeSelf).ToList()) Wake(child);
		}

		static void Remove (GameObject g) {
			if (g.gone) return;
			foreach (Component c in g.components.ToList()) { Call(c, "OnDestroy"); c.gone = true; }
			g.gone = true;
			objects.Remove(g);
			foreach (GameObject child in objects.Where(o => o.parent == g).ToList()) Remove(child);
		}

		internal static void Destroy (Object o) { if (o != null) doomed.Add(o); }

		internal static void After (float delay, float repeat, Component owner, string method, Action act) {
			timers.Add(new Timer { at = time + delay, repeat = repeat, owner = owner, method = method, act = act });
		}

		internal static void Cancel (MonoBehaviour owner) { timers.RemoveAll(t => t.owner == owner && t.method != null); }

		internal static void Start (MonoBehaviour owner, IEnumerator routine) {
			if (Resume(routine)) routines.Add(new KeyValuePair<MonoBehaviour, IEnumerator>(owner, routine));
		}

		/// <summary>Calls a method by name, private or public, with or without its one argument.</summary>
		internal static bool Call (object target, string name, object arg = null) {
			string key = target.GetType().FullName + "." + name;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m)) {
				m = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1 && x.DeclaringType != typeof(Object) && x.DeclaringType != typeof(object));
				methods[key] = m;
			}
			if (m == null) return false;
			try { m.Invoke(target, m.GetParameters().Length == 1 ? new object[] { arg } : null); }
			catch (TargetInvocationException e) {
				Say("exception in " + target.GetType().Name + "." + name + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
			return true;
		}
	}
}
