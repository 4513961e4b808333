// Stand-in for EasyTouch Controls (ETCTouchPad): a touch pad's move event.
using System;
using UnityEngine;
using UnityEngine.Events;

public class ETCTouchPad : ETCBase
{
	[Serializable] public class OnMoveHandler : UnityEvent<Vector2> { }

	public OnMoveHandler onMove = new OnMoveHandler ();
}
