// A plain stand-in for the Unity engine's objects and components (see Engine.cs): they keep
// their values and print what a player would see or hear; nothing is drawn or played.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		internal bool gone;
		public virtual string name { get; set; }

		public static void Destroy (Object o) { Engine.Destroy(o); }

		/// <summary>
		/// Only a GameObject can be cloned in this stub: a component cast to GameObject throws
		/// InvalidCastException. Unity also clones a component's whole object and returns the
		/// copied component.
		/// </summary>
		public static Object Instantiate (Object o) {
			Transform t = ((GameObject)o).transform;
			return Instantiate(o, t.position, t.rotation);
		}

		public static Object Instantiate (Object o, Vector3 position, Quaternion rotation) {
			GameObject g = ((GameObject)o).Clone();
			g.transform.position = position;
			g.transform.rotation = rotation;
			if (g.activeSelf) Engine.Wake(g);
			return g;
		}

		public static void DontDestroyOnLoad (Object o) {
			GameObject g = o as GameObject ?? ((Component)o).gameObject;
			g.keep = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keep, awake, prefab;
		internal GameObject parent;
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject (string name) {
			this.name = name;
			awake = !Engine.building;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (parent == null || parent.activeInHierarchy); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }

		public static GameObject Find (string name) {
			return Engine.objects.FirstOrDefault(o => o.activeInHierarchy && o.name == name);
		}

		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag) {
			return Engine.objects.FirstOrDefault(o => o.activeInHierarchy && o.tag == tag);
		}

		public void SetActive (bool value) {
			if (active == value) return;
			active = value;
			if (prefab || Engine.building) return;
			Engine.Say(name + (value ? " shown" : " hidden"));
			if (value && activeInHierarchy) Engine.Wake(this);
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if (awake && !prefab) { Engine.Call(c, "Awake"); Engine.Call(c, "OnEnable"); }
			return c;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public Component GetComponent (Type type) {
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		public void SendMessage (string method, SendMessageOptions options) {
			Send(method, null, options == SendMessageOptions.RequireReceiver);
		}

		internal void Send (string method, object arg, bool require) {
			bool found = false;
			foreach (Component c in components.ToList()) found |= Engine.Call(c, method, arg);
			if (!found && require) Debug.Log("SendMessage " + method + " has no receiver on " + name);
		}

		internal GameObject Clone () {
			GameObject g = new GameObject(name + "(Clone)") { tag = tag, active = active, awake = false };
			g.components.Clear();
			foreach (Component c in components) g.components.Add(c.Copy(g));
			g.transform = g.GetComponent<Transform>();
			return g;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent (Type type) { return gameObject.GetComponent(type); }
		public void SendMessage (string method, SendMessageOptions options) { gameObject.SendMessage(method, options); }

		internal Component Copy (GameObject owner) {
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null) b.started = false;
			return c;
		}
	}

	public class Transform : Component
	{
		Vector3 local;
		public Quaternion rotation { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

		/// <summary>A child keeps its place relative to its parent, so it moves with it.</summary>
		public Vector3 position {
			// The parent's rotation and scale are ignored here, unlike Unity, where a child's
			// world position is turned and scaled by its parent. Rotation likewise stays apart
			// from the parent.
			get { return parent == null ? local : parent.position + local; }
			set { local = parent == null ? value : value - parent.position; }
		}

		public Transform parent {
			get { return gameObject.parent == null ? null : gameObject.parent.transform; }
			set { Vector3 world = position; gameObject.parent = value == null ? null : value.gameObject; position = world; }
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke (string method, float time) { Engine.After(time, 0, this, method, null); }
		public void InvokeRepeating (string method, float time, float repeatRate) { Engine.After(time, repeatRate, this, method, null); }
		public void CancelInvoke () { Engine.Cancel(this); }
		public void StartCoroutine (IEnumerator routine) { Engine.Start(this, routine); }
		public static void print (object message) { Debug.Log(message); }
	}

	public class Camera : Behaviour
	{
		public static Camera main {
			get {
				GameObject g = GameObject.FindGameObjectWithTag("MainCamera");
				return g == null ? null : g.GetComponent<Camera>();
			}
		}

		/// <summary>
		/// Returns the screen point unchanged in this stub, where Unity projects it through the
		/// camera into world space.
		/// </summary>
		public Vector3 ScreenToWorldPoint (Vector3 position) { return position; }
	}

	public class Renderer : Behaviour
	{
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer
	{
		Sprite shown;
		public Sprite sprite {
			get { return shown; }
			set {
				if (shown != value && !Engine.building) Engine.Say(name + " sprite " + (value == null ? "none" : value.name));
				shown = value;
			}
		}
	}

	public class Texture2D : Object
	{
		public int width, height;
		public Texture2D (int width, int height) { this.width = width; this.height = height; }
	}

	public class Sprite : Object
	{
		public Texture2D texture;
		public Rect rect;

		public static Sprite Create (Texture2D texture, Rect rect, Vector2 pivot) {
			return new Sprite { texture = texture, rect = rect, name = "sprite " + rect.width + "x" + rect.height + " at " + rect.x + "," + rect.y };
		}
	}

	public class Collider2D : Behaviour
	{
		internal virtual Vector2 Size { get { return new Vector2(0, 0); } }

		/// <summary>
		/// Tests an axis-aligned box centred on the object's position and ignores rotation, scale
		/// and offset, unlike Unity's collider shapes.
		/// </summary>
		public bool OverlapPoint (Vector2 point) {
			Vector3 p = transform.position;
			return enabled && Math.Abs(point.x - p.x) <= Size.x / 2 && Math.Abs(point.y - p.y) <= Size.y / 2;
		}

		internal bool Overlaps (Collider2D other) {
			Vector3 a = transform.position, b = other.transform.position;
			return Math.Abs(a.x - b.x) <= (Size.x + other.Size.x) / 2 && Math.Abs(a.y - b.y) <= (Size.y + other.Size.y) / 2;
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		internal override Vector2 Size { get { return size; } }
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public float speed = 1;

		public int GetInteger (string name) {
			int value;
			return ints.TryGetValue(name, out value) ? value : 0;
		}

		public void SetInteger (string name, int value) {
			if (GetInteger(name) != value && !Engine.building) Engine.Say(this.name + " animator " + name + " = " + value);
			ints[name] = value;
		}
	}

	public class AudioClip : Object { public float length; }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		bool playing;
		float started;

		/// <summary>A clip that doesn't loop ends once it has played its length.</summary>
		public bool isPlaying { get { return playing && (loop || clip != null && Engine.time < started + clip.length); } }

		public void Play () {
			playing = true;
			started = Engine.time;
			Engine.Say(name + " plays " + (clip == null ? "nothing" : clip.name));
		}

		public void PlayDelayed (float delay) { Engine.After(delay, 0, this, null, Play); }

		public void Stop () {
			if (isPlaying) Engine.Say(name + " stops " + (clip == null ? "nothing" : clip.name));
			playing = false;
		}
	}

	public static class AudioListener
	{
		static bool paused;

		public static bool pause {
			get { return paused; }
			set {
				if (paused != value) Engine.Say(value ? "sound paused" : "sound resumed");
				paused = value;
			}
		}
	}

	public class ParticleSystem : Component
	{
		public bool loop = true;
		public float time, startLifetime = 1, duration = 1;
	}
}
