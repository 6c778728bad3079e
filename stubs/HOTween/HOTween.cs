// A small working replacement for the HOTween tween library, only what TweenManager calls:
// HOTween.To moves a Vector3 property from its current value to the given one over the duration,
// frame by frame through the engine stand-in's Update, then calls its OnComplete callback.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Holoville.HOTween
{
	public enum CallbackType { OnComplete }

	public static class TweenDelegate
	{
		public delegate void TweenCallback ();
	}

	public class TweenParms
	{
		internal string property;
		internal Vector3 value;

		public TweenParms Prop (string name, Vector3 endValue) {
			property = name;
			value = endValue;
			return this;
		}
	}

	public class Tweener
	{
		internal object target;
		internal PropertyInfo property;
		internal Vector3 from, to;
		internal float duration, elapsed;
		internal TweenDelegate.TweenCallback onComplete;

		public Tweener ApplyCallback (CallbackType type, TweenDelegate.TweenCallback callback) {
			onComplete = callback;
			return this;
		}

		/// <summary>Moves one frame on; true once it has reached its end.</summary>
		internal bool Advance (float delta) {
			elapsed += delta;
			float t = duration <= 0 ? 1 : Mathf01(elapsed / duration);
			property.SetValue(target, new Vector3(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t, from.z + (to.z - from.z) * t));
			if (t < 1) return false;
			if (onComplete != null) onComplete();
			return true;
		}

		static float Mathf01 (float t) { return t < 0 ? 0 : t > 1 ? 1 : t; }
	}

	public static class HOTween
	{
		internal static readonly List<Tweener> tweens = new List<Tweener>();
		static HOTweenComponent runner;

		public static Tweener To (object target, float duration, TweenParms parms) {
			if (runner == null) {
				GameObject g = new GameObject("HOTween");
				Object.DontDestroyOnLoad(g);
				runner = g.AddComponent<HOTweenComponent>();
			}
			PropertyInfo property = target.GetType().GetProperty(parms.property);
			Tweener tween = new Tweener { target = target, property = property, from = (Vector3)property.GetValue(target), to = parms.value, duration = duration };
			tweens.Add(tween);
			return tween;
		}

		internal static void Forget () { runner = null; tweens.Clear(); }
	}

	public class HOTweenComponent : MonoBehaviour
	{
		void Update () {
			foreach (Tweener tween in HOTween.tweens.ToArray())
				if (tween.Advance(Time.deltaTime)) HOTween.tweens.Remove(tween);
		}

		void OnDestroy () { HOTween.Forget(); }
	}
}
