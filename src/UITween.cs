using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

/// <summary>
/// Put on a UI panel; the panel is shown and hidden by its GameObject name. Hidden means scale zero,
/// so the panel stays active.
/// </summary>
public class UITween : MonoBehaviour
{
	private static List<UITween> tweens = new List<UITween> ();
	const float tweenTime = 0.3f;

	void Awake ()
	{
		tweens.Add (this);
	}

	void OnDestroy ()
	{
		tweens.Remove (this);
	}

	static List<UITween> Find (string name)
	{
		return tweens.FindAll (t => t != null && t.gameObject.name == name);
	}

	// The tweens ignore timeScale, so they also play while the game is stopped.
	public static void ShowTween (string name)
	{
		foreach (UITween t in Find (name)) {
			t.transform.DOKill ();
			t.transform.localScale = Vector3.zero;
			t.transform.DOScale (Vector3.one, tweenTime).SetUpdate (true);
		}
	}

	public static void HideTween (string name)
	{
		foreach (UITween t in Find (name)) {
			t.transform.DOKill ();
			t.transform.DOScale (Vector3.zero, tweenTime).SetUpdate (true);
		}
	}

	public static void SetTweenTarget (string name)
	{
		foreach (UITween t in Find (name)) {
			t.transform.DOKill ();
			t.transform.localScale = Vector3.one;
		}
	}

	public static void SetTweenHide (string name)
	{
		foreach (UITween t in Find (name)) {
			t.transform.DOKill ();
			t.transform.localScale = Vector3.zero;
		}
	}
}
