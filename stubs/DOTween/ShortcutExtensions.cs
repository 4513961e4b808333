// Stand-in for DOTween (DG.Tweening): the DO* shortcuts on Unity components and the Component.DOKill.
using System;
using UnityEngine;

namespace DG.Tweening
{
	public static class ShortcutExtensions
	{
		public static Tweener DOMove (this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			return Tweener.To (target, () => target.position, v => target.position = Snap (v, snapping), endValue, duration, LerpV, Vector3.Distance);
		}

		public static Tweener DOScale (this Transform target, Vector3 endValue, float duration)
		{
			return Tweener.To (target, () => target.localScale, v => target.localScale = v, endValue, duration, LerpV, Vector3.Distance);
		}

		public static Tweener DORotate (this Transform target, Vector3 endValue, float duration)
		{
			return Tweener.To (target, () => target.rotation, q => target.rotation = q, Quaternion.Euler (endValue), duration, Slerp, Degrees);
		}

		// Turns the forward axis toward the point; AxisConstraint.Y turns about the Y axis only.
		public static Tweener DOLookAt (this Transform target, Vector3 towards, float duration, AxisConstraint axisConstraint, Vector3? up = null)
		{
			Vector3 dir = towards - target.position;
			if (axisConstraint == AxisConstraint.Y)
				dir.y = 0;
			Quaternion end = dir.x == 0 && dir.y == 0 && dir.z == 0 ? target.rotation : Quaternion.LookRotation (dir, up ?? Vector3.up);
			return Tweener.To (target, () => target.rotation, q => target.rotation = q, end, duration, Slerp, Degrees);
		}

		public static Tweener DOColor (this Light target, Color endValue, float duration)
		{
			return Tweener.To (target, () => target.color, c => target.color = c, endValue, duration, LerpC, DistanceC);
		}

		public static Tweener DOColor (this Material target, Color endValue, float duration)
		{
			return Tweener.To (target, () => target.color, c => target.color = c, endValue, duration, LerpC, DistanceC);
		}

		// Stops, without completing, the tweens of this target.
		public static int DOKill (this Component target)
		{
			return DOTween.Kill (target);
		}

		internal static float LerpF (float a, float b, float t)
		{
			return a + (b - a) * t;
		}

		internal static Vector3 LerpV (Vector3 a, Vector3 b, float t)
		{
			return new Vector3 (LerpF (a.x, b.x, t), LerpF (a.y, b.y, t), LerpF (a.z, b.z, t));
		}

		internal static Vector3 Snap (Vector3 v, bool snapping)
		{
			return snapping ? new Vector3 ((float)Math.Round (v.x), (float)Math.Round (v.y), (float)Math.Round (v.z)) : v;
		}

		static Color LerpC (Color a, Color b, float t)
		{
			return new Color (LerpF (a.r, b.r, t), LerpF (a.g, b.g, t), LerpF (a.b, b.b, t), LerpF (a.a, b.a, t));
		}

		static float DistanceC (Color a, Color b)
		{
			float r = b.r - a.r, g = b.g - a.g, bl = b.b - a.b, al = b.a - a.a;
			return (float)Math.Sqrt (r * r + g * g + bl * bl + al * al);
		}

		static System.Numerics.Quaternion N (Quaternion q)
		{
			return new System.Numerics.Quaternion (q.x, q.y, q.z, q.w);
		}

		// The shortest way round.
		static Quaternion Slerp (Quaternion a, Quaternion b, float t)
		{
			var q = System.Numerics.Quaternion.Slerp (N (a), N (b), t);
			return new Quaternion (q.X, q.Y, q.Z, q.W);
		}

		static float Degrees (Quaternion a, Quaternion b)
		{
			float dot = Math.Min (1, Math.Abs (System.Numerics.Quaternion.Dot (N (a), N (b))));
			return (float)(2 * Math.Acos (dot) * 180 / Math.PI);
		}
	}

	public static class ShortcutExtensions46
	{
		public static Tweener DOFade (this UnityEngine.UI.Image target, float endValue, float duration)
		{
			return Tweener.To (target, () => target.color.a, a => {
				Color c = target.color;
				c.a = a;
				target.color = c;
			}, endValue, duration, ShortcutExtensions.LerpF, (a, b) => Math.Abs (b - a));
		}

		public static Tweener DOFillAmount (this UnityEngine.UI.Image target, float endValue, float duration)
		{
			return Tweener.To (target, () => target.fillAmount, f => target.fillAmount = f, endValue, duration, ShortcutExtensions.LerpF, (a, b) => Math.Abs (b - a));
		}

		// Types the text: shows the first round(progress * length) characters; speed-based in characters per second.
		public static Tweener DOText (this UnityEngine.UI.Text target, string endValue, float duration)
		{
			return Tweener.To (target, () => 0f, n => target.text = endValue.Substring (0, (int)Math.Round (n * endValue.Length)), 1f, duration,
				ShortcutExtensions.LerpF, (a, b) => endValue.Length);
		}

		public static Tweener DOAnchorPos3D (this RectTransform target, Vector3 endValue, float duration, bool snapping = false)
		{
			return Tweener.To (target, () => target.anchoredPosition3D, v => target.anchoredPosition3D = ShortcutExtensions.Snap (v, snapping),
				endValue, duration, ShortcutExtensions.LerpV, Vector3.Distance);
		}
	}
}
