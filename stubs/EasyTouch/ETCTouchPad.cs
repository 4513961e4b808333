// Stand-in for EasyTouch Controls (ETCTouchPad): a touch pad's move event.
using UnityEngine;
using UnityEngine.Events;

public class ETCTouchPad : ETCBase
{
	public UnityEvent<Vector2> onMove = new UnityEvent<Vector2> ();
}
