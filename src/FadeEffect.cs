using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Fades the screen to black and back; the message is sent to the target once it is dark.
/// </summary>
public class FadeEffect : MonoBehaviour
{
	public GameObject target;
	public string message;
	public float time;
	public Image black;

	public static void DoFade (float time, GameObject target, string message, float delay)
	{
		GameObject g = new GameObject ("FadeEffect");
		g.AddComponent<Canvas> ();
		FadeEffect fade = g.AddComponent<FadeEffect> ();
		fade.black = g.AddComponent<Image> ();
		fade.black.color = new Color (0, 0, 0, 0);
		fade.target = target;
		fade.message = message;
		fade.time = time;
		fade.Invoke ("FadeIn", delay);
	}

	void FadeIn ()
	{
		black.DOFade (1f, time);
		Invoke ("Dark", time);
	}

	void Dark ()
	{
		target.SendMessage (message);
		black.DOFade (0f, time);
		Invoke ("Over", time);
	}

	void Over ()
	{
		Destroy (gameObject);
	}
}
