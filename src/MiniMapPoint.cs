using UnityEngine;

/// <summary>
/// A point shown on the minimap, in its colour.
/// </summary>
public class MiniMapPoint : MonoBehaviour
{
	public Color uiColor;
}
