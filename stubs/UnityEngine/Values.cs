// A plain stand-in for the Unity engine's values and services (see Engine.cs): vectors, time,
// input, application, preferences in memory, random numbers, logging and WWW requests.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString () { return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z); }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;
		public static Quaternion identity { get { return new Quaternion(); } }
		public static Quaternion Euler (Vector3 euler) { return new Quaternion { eulerAngles = euler }; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class Time
	{
		static float scale = 1;
		public static float deltaTime;

		/// <summary>0 pauses the game: its time, Invoke timers and deltaTime stand still.</summary>
		public static float timeScale {
			get { return scale; }
			set {
				if ((scale == 0) != (value == 0)) Engine.Say(value == 0 ? "game paused" : "game runs");
				scale = value;
			}
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition { get { return Engine.pointer; } }
		public static bool GetMouseButtonDown (int button) { return button == 0 && Engine.down; }
		public static bool GetKeyDown (KeyCode key) { return key == KeyCode.Escape && Engine.back; }
	}

	/// <summary>Escape is the device's back key.</summary>
	public enum KeyCode { Escape }

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static bool isEditor { get { return false; } }
		/// <summary>Set by the host: NotReachable when it runs offline.</summary>
		public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static void LoadLevel (string name) { Engine.pendingLoad = name; }
		public static void OpenURL (string url) { Engine.Say("opens URL " + url); }
		public static void Quit () { Engine.Say("Quit"); Engine.quit = true; }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt (string key) { int v; return ints.TryGetValue(key, out v) ? v : 0; }
		public static void SetInt (string key, int value) { ints[key] = value; }
		public static void DeleteAll () { ints.Clear(); }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static int Range (int min, int max) { return max <= min ? min : random.Next(min, max); }
	}

	public static class Debug
	{
		public static void Log (object message) { Engine.Say("log: " + message); }
	}

	/// <summary>Fetches its URL (http or file) when made; the frame that yields it goes on once it is done.</summary>
	public class WWW
	{
		static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
		readonly byte[] bytes = new byte[0];
		public readonly string error;

		public WWW (string url) {
			try {
				bytes = url.StartsWith("file:") ? File.ReadAllBytes(new Uri(url).LocalPath) : http.GetByteArrayAsync(url).GetAwaiter().GetResult();
			} catch (Exception e) {
				error = e.Message;
			}
		}

		public string text { get { return Encoding.UTF8.GetString(bytes); } }

		/// <summary>Width and height from the PNG header.</summary>
		public Texture2D texture {
			get { return bytes.Length < 24 ? null : new Texture2D(BigEndian(16), BigEndian(20)); }
		}

		int BigEndian (int at) { return bytes[at] << 24 | bytes[at + 1] << 16 | bytes[at + 2] << 8 | bytes[at + 3]; }
	}
}
