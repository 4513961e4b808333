// Stand-in for DOTween (DG.Tweening): the fluent settings of a tween.
namespace DG.Tweening
{
	public static class TweenSettingsExtensions
	{
		// The duration argument becomes a speed (units, degrees or characters per second).
		public static T SetSpeedBased<T> (this T t) where T : Tween
		{
			t.speedBased = true;
			return t;
		}

		public static T SetEase<T> (this T t, Ease ease) where T : Tween
		{
			t.ease = ease;
			return t;
		}

		// -1 loops forever.
		public static T SetLoops<T> (this T t, int loops, LoopType loopType) where T : Tween
		{
			t.loops = loops == 0 ? 1 : loops;
			t.loopType = loopType;
			return t;
		}

		public static T OnComplete<T> (this T t, TweenCallback action) where T : Tween
		{
			t.onComplete = action;
			return t;
		}

		// true: plays on unscaled time.
		public static T SetUpdate<T> (this T t, bool isIndependentUpdate) where T : Tween
		{
			t.isIndependentUpdate = isIndependentUpdate;
			return t;
		}

		public static T SetId<T> (this T t, object id) where T : Tween
		{
			t.id = id;
			return t;
		}

		// The tween plays after the ones appended before it, as part of the sequence.
		public static Sequence Append (this Sequence s, Tween t)
		{
			DOTweenRunner.Remove (t);
			var tweener = t as Tweener;
			if (tweener != null)
				tweener.captureOnStart = true;
			s.items.Add (t);
			return s;
		}
	}
}
