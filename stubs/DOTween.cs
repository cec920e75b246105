// Stand-in for DOTween (DG.Tweening): linear tweens, loops and sequences on game time.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening {

	public enum LoopType { Yoyo }

	public enum RotateMode { Fast }

	public enum LogBehaviour { ErrorsOnly }

	public abstract class Tween {
		internal float duration;
		internal int loops = 1;
		internal LoopType loopType;
		internal bool relative;
		internal bool started;
		double elapsed;

		internal abstract void Startup ();
		internal abstract void Goto (float t);

		// The whole length, loops included; endless loops never end.
		public float Duration () { return loops < 0 ? float.PositiveInfinity : duration * loops; }

		// The start is read on the first call; a Yoyo loop runs backwards every second time.
		internal void Set (double at) {
			if (!started) { started = true; Startup (); }
			int loop = 0;
			double local = at;
			if (loops >= 0 && at >= Duration () - 1e-6) { loop = loops - 1; local = duration; }
			else if (duration > 0) { loop = (int)(at / duration); local = at - loop * duration; }
			Goto ((float)(loopType == LoopType.Yoyo && loop % 2 == 1 ? duration - local : local));
		}

		// True once the tween has landed on its end.
		internal bool Step (float deltaTime) {
			elapsed += deltaTime;
			Set (elapsed);
			return loops >= 0 && elapsed >= Duration () - 1e-6;
		}
	}

	public abstract class Tweener : Tween { }

	sealed class ValueTween<T> : Tweener {
		readonly Func<T> getter;
		readonly Action<T> setter;
		readonly Func<T, T, float, T> lerp;
		readonly Func<T, T, T> add;
		T start;
		T end;

		internal ValueTween (Func<T> getter, Action<T> setter, T end, float duration, Func<T, T, float, T> lerp, Func<T, T, T> add) {
			this.getter = getter;
			this.setter = setter;
			this.end = end;
			this.duration = duration;
			this.lerp = lerp;
			this.add = add;
		}

		internal override void Startup () {
			start = getter ();
			if (relative) end = add (start, end);
		}

		internal override void Goto (float t) { setter (t >= duration ? end : lerp (start, end, t / duration)); }
	}

	public sealed class Sequence : Tween {
		readonly List<KeyValuePair<float, Tween>> items = new List<KeyValuePair<float, Tween>> ();
		float lastStart;

		public Sequence Append (Tween t) { return Insert (duration, t); }
		public Sequence Join (Tween t) { return Insert (lastStart, t); }

		public Sequence Insert (float atPosition, Tween t) {
			DOTween.active.Remove (t);
			items.Add (new KeyValuePair<float, Tween> (atPosition, t));
			lastStart = atPosition;
			duration = Math.Max (duration, atPosition + t.Duration ());
			return this;
		}

		internal override void Startup () { }

		// A tween reads its start when the timeline first reaches it.
		internal override void Goto (float t) {
			foreach (KeyValuePair<float, Tween> item in items) {
				if (t >= item.Key - 1e-6 || item.Value.started) item.Value.Set (Math.Max (0, t - item.Key));
			}
		}
	}

	public static class TweenSettingsExtensions {
		// -1 loops forever.
		public static T SetLoops<T> (this T t, int loops, LoopType loopType) where T : Tween {
			t.loops = loops;
			t.loopType = loopType;
			return t;
		}

		// The end becomes start + end when the start is read.
		public static T SetRelative<T> (this T t) where T : Tween {
			t.relative = true;
			return t;
		}
	}

	public static class DOTween {
		internal static readonly List<Tween> active = new List<Tween> ();

		public static void Init (bool recycleAllByDefault, bool useSafeMode, LogBehaviour logBehaviour) { }

		public static Tweener To (Func<Vector3> getter, Action<Vector3> setter, Vector3 endValue, float duration) {
			return Add (new ValueTween<Vector3> (getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t, (a, b) => a + b));
		}

		public static Tweener To (Func<Color> getter, Action<Color> setter, Color endValue, float duration) {
			return Add (new ValueTween<Color> (getter, setter, endValue, duration, Color.Lerp, (a, b) => new Color (a.r + b.r, a.g + b.g, a.b + b.b, a.a + b.a)));
		}

		public static Sequence Sequence () { return Add (new Sequence ()); }

		internal static T Add<T> (T t) where T : Tween {
			active.Add (t);
			return t;
		}

		internal static void Clear () { active.Clear (); }

		// Newest first, so where several tweens drive one value the one begun earliest has the last word.
		internal static void Update (float deltaTime) {
			for (int i = active.Count - 1; i >= 0; i--) {
				Tween t = active[i];
				if (t.Step (deltaTime)) active.Remove (t);
			}
		}
	}

	public static class ShortcutExtensions {
		static float Lerp (float a, float b, float t) { return a + (b - a) * t; }

		public static Tweener DOMove (this Transform target, Vector3 endValue, float duration) {
			return DOTween.To (() => target.position, x => target.position = x, endValue, duration);
		}

		public static Tweener DOMoveX (this Transform target, float endValue, float duration) {
			return DOTween.Add (new ValueTween<float> (() => target.position.x, x => target.position = new Vector3 (x, target.position.y, target.position.z), endValue, duration, Lerp, (a, b) => a + b));
		}

		public static Tweener DOMoveY (this Transform target, float endValue, float duration) {
			return DOTween.Add (new ValueTween<float> (() => target.position.y, y => target.position = new Vector3 (target.position.x, y, target.position.z), endValue, duration, Lerp, (a, b) => a + b));
		}

		// Fast: the shortest way round.
		public static Tweener DORotate (this Transform target, Vector3 endValue, float duration, RotateMode mode) {
			return DOTween.Add (new ValueTween<Quaternion> (() => target.rotation, x => target.rotation = x, Quaternion.Euler (endValue), duration, Nlerp, (a, b) => a * b));
		}

		static Quaternion Nlerp (Quaternion a, Quaternion b, float t) {
			float s = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0 ? -1f : 1f;
			Quaternion q = new Quaternion (a.x + (s * b.x - a.x) * t, a.y + (s * b.y - a.y) * t, a.z + (s * b.z - a.z) * t, a.w + (s * b.w - a.w) * t);
			float n = (float)Math.Sqrt (q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion (q.x / n, q.y / n, q.z / n, q.w / n);
		}

		public static Tweener DOScale (this Transform target, Vector3 endValue, float duration) {
			return DOTween.To (() => target.localScale, x => target.localScale = x, endValue, duration);
		}

		public static Tweener DOScaleY (this Transform target, float endValue, float duration) {
			return DOTween.Add (new ValueTween<float> (() => target.localScale.y, y => target.localScale = new Vector3 (target.localScale.x, y, target.localScale.z), endValue, duration, Lerp, (a, b) => a + b));
		}

		public static Tweener DOAnchorPos (this RectTransform target, Vector2 endValue, float duration) {
			return DOTween.Add (new ValueTween<Vector2> (() => target.anchoredPosition, x => target.anchoredPosition = x, endValue, duration, (a, b, t) => a + (b - a) * t, (a, b) => a + b));
		}
	}
}
