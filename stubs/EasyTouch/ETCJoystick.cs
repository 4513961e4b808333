// Stand-in for EasyTouch Controls (ETCJoystick): a joystick's touch and move events.
using UnityEngine;
using UnityEngine.Events;

public class ETCJoystick : ETCBase
{
	public UnityEvent onTouchStart = new UnityEvent ();
	public UnityEvent<Vector2> onMove = new UnityEvent<Vector2> ();
}
