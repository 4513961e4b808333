using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A confirm window: Yes sends the message to the target and closes, No only closes.
/// </summary>
public class InfoWindowsCtrl : MonoBehaviour
{
	public GameObject target;
	public string yesMessage;
	public Text info;

	// The last argument changes nothing.
	public static void AddInfo (GameObject target, string info, string yesMessage, bool flag = true)
	{
		GameObject g = new GameObject ("InfoWindows");
		InfoWindowsCtrl window = g.AddComponent<InfoWindowsCtrl> ();
		window.target = target;
		window.yesMessage = yesMessage;
		GameObject text = new GameObject ("Text");
		text.transform.SetParent (g.transform, false);
		window.info = text.AddComponent<Text> ();
		window.info.text = info;
	}

	public void Yes ()
	{
		Destroy (gameObject);
		target.SendMessage (yesMessage);
	}

	public void No ()
	{
		Destroy (gameObject);
	}
}
