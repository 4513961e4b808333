// Stand-in for EasyTouch Controls (ETCJoystick): a joystick's touch and move events.
using System;
using UnityEngine;
using UnityEngine.Events;

public class ETCJoystick : ETCBase
{
	[Serializable] public class OnMoveHandler : UnityEvent<Vector2> { }

	public UnityEvent onTouchStart = new UnityEvent ();
	public OnMoveHandler onMove = new OnMoveHandler ();
}
