// Stand-in for DOTween (DG.Tweening): the tween types, eases and loop settings the game uses.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	public delegate void TweenCallback ();

	public enum Ease { Linear, OutQuad, OutExpo, InOutSine }

	public enum LoopType { Restart, Yoyo }

	public enum AxisConstraint { None, Y }

	public abstract class Tween
	{
		internal object id;
		internal UnityEngine.Object target;
		internal float duration;
		internal bool speedBased;
		internal Ease ease = Ease.OutQuad; // DOTween's default ease
		internal int loops = 1;
		internal LoopType loopType;
		internal bool isIndependentUpdate;
		internal TweenCallback onComplete;
		internal bool killed;
		internal int createdFrame;
		bool started;
		float elapsed;
		int completedLoops;

		// A target Unity object that was destroyed (it then equals null) ends the tween.
		internal bool TargetGone { get { return (object)target != null && target == null; } }

		// Called once, on the first update: speed-based tweens work out their duration here.
		internal abstract void Startup ();

		// Shows the tween at linear progress p (0..1, already reversed for a Yoyo loop going back).
		internal abstract void Render (float p);

		// Advances by dt seconds; false once the tween has completed.
		internal bool Tick (float dt)
		{
			if (!started) {
				started = true;
				Startup ();
			}
			elapsed += dt;
			while (duration <= 0 || elapsed >= duration) {
				Render (Backward ? 0 : 1);
				completedLoops++;
				if (loops >= 0 && completedLoops >= loops) {
					if (onComplete != null)
						onComplete ();
					return false;
				}
				if (duration <= 0)
					return true;
				elapsed -= duration;
			}
			float p = elapsed / duration;
			Render (Backward ? 1 - p : p);
			return true;
		}

		bool Backward { get { return loopType == LoopType.Yoyo && completedLoops % 2 == 1; } }

		internal static float Evaluate (Ease ease, float t)
		{
			switch (ease) {
			case Ease.OutQuad: return 1 - (1 - t) * (1 - t);
			case Ease.OutExpo: return t >= 1 ? 1 : 1 - (float)Math.Pow (2, -10 * t);
			case Ease.InOutSine: return -((float)Math.Cos (Math.PI * t) - 1) / 2;
			default: return t;
			}
		}
	}

	public class Tweener : Tween
	{
		internal Action capture;        // reads the start value
		internal Action<float> apply;   // sets the value for an eased progress, the exact end value at 1
		internal Func<float> distance;  // for SetSpeedBased: duration = distance / speed
		internal bool captureOnStart;   // set when appended to a Sequence: starts from where the sequence left it

		internal Tweener ()
		{
		}

		internal override void Startup ()
		{
			if (speedBased)
				duration = distance () / duration;
		}

		internal override void Render (float p)
		{
			if (TargetGone)
				return;
			if (captureOnStart) {
				captureOnStart = false;
				capture ();
			}
			apply (p >= 1 ? 1 : Evaluate (ease, p));
		}

		internal static Tweener To<T> (UnityEngine.Object target, Func<T> get, Action<T> set, T end, float duration,
			Func<T, T, float, T> lerp, Func<T, T, float> distance)
		{
			T start = default (T);
			var t = new Tweener ();
			t.target = target;
			t.duration = duration;
			t.capture = () => start = get ();
			t.apply = e => set (e >= 1 ? end : lerp (start, end, e));
			t.distance = () => distance (start, end);
			t.capture ();
			DOTweenRunner.Add (t);
			return t;
		}
	}

	public sealed class Sequence : Tween
	{
		internal readonly List<Tween> items = new List<Tween> ();
		float last;

		internal Sequence ()
		{
		}

		internal override void Startup ()
		{
			duration = 0;
			foreach (var t in items) {
				t.Startup ();
				duration += t.duration;
			}
		}

		// Brings every item that the move from the last time to s crosses to its state at s, in play order.
		internal override void Render (float p)
		{
			float s = p * duration, o = 0;
			var offsets = new float[items.Count];
			for (int i = 0; i < items.Count; i++) {
				offsets [i] = o;
				o += items [i].duration;
			}
			if (s >= last) {
				for (int i = 0; i < items.Count; i++)
					if (offsets [i] <= s && offsets [i] + items [i].duration >= last)
						items [i].Render (Local (i, offsets [i], s));
			} else {
				for (int i = items.Count - 1; i >= 0; i--)
					if (offsets [i] <= last && offsets [i] + items [i].duration >= s)
						items [i].Render (Local (i, offsets [i], s));
			}
			last = s;
		}

		float Local (int i, float offset, float s)
		{
			float d = items [i].duration;
			if (d <= 0)
				return s >= offset ? 1 : 0;
			return Math.Min (1, Math.Max (0, (s - offset) / d));
		}
	}
}
