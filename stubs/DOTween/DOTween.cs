// Stand-in for DOTween (DG.Tweening): DOTween, DOVirtual and the hidden runner that plays the tweens each frame.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	public static class DOTween
	{
		public static Sequence Sequence ()
		{
			var s = new Sequence ();
			DOTweenRunner.Add (s);
			return s;
		}

		// Stops, without completing, every tween with this id or this target.
		public static int Kill (object targetOrId)
		{
			return DOTweenRunner.Kill (t => Equals (t.id, targetOrId) || ReferenceEquals (t.target, targetOrId));
		}
	}

	public static class DOVirtual
	{
		public static Tween DelayedCall (float delay, TweenCallback callback, bool ignoreTimeScale = true)
		{
			var t = new Tweener ();
			t.duration = delay;
			t.apply = e => { };
			t.distance = () => 0;
			t.isIndependentUpdate = ignoreTimeScale;
			t.onComplete = callback;
			DOTweenRunner.Add (t);
			return t;
		}
	}

	// The "[DOTween]" object, kept across scene loads, whose Update advances every live tween from the frame after
	// the one that created it.
	internal sealed class DOTweenRunner : MonoBehaviour
	{
		static DOTweenRunner instance;
		readonly List<Tween> tweens = new List<Tween> ();

		internal static void Add (Tween t)
		{
			if (instance == null) {
				var go = new GameObject ();
				go.name = "[DOTween]";
				DontDestroyOnLoad (go);
				instance = go.AddComponent<DOTweenRunner> ();
			}
			t.createdFrame = Time.frameCount;
			instance.tweens.Add (t);
		}

		internal static void Remove (Tween t)
		{
			if (instance != null)
				instance.tweens.Remove (t);
		}

		internal static int Kill (Func<Tween, bool> match)
		{
			if (instance == null)
				return 0;
			int n = 0;
			foreach (var t in instance.tweens)
				if (!t.killed && match (t)) {
					t.killed = true;
					n++;
				}
			instance.tweens.RemoveAll (t => t.killed);
			return n;
		}

		void Update ()
		{
			foreach (var t in tweens.ToArray ()) {
				if (t.killed || t.createdFrame == Time.frameCount)
					continue;
				if (t.TargetGone || !t.Tick (t.isIndependentUpdate ? Time.unscaledDeltaTime : Time.deltaTime))
					t.killed = true;
			}
			tweens.RemoveAll (t => t.killed);
		}
	}
}
