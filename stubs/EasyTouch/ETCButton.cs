// Stand-in for EasyTouch Controls (ETCButton): a button's pressed event.
using UnityEngine;
using UnityEngine.Events;

public class ETCButton : ETCBase
{
	public UnityEvent onPressed = new UnityEvent ();
}
