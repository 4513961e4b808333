// Stand-in for EasyTouch Controls (ETCBase): what every control has.
using UnityEngine;

public abstract class ETCBase : MonoBehaviour
{
	public bool visible = true;
	public bool swipeIn;
}
