/*
 * Tints this object's material with the uiColor of its linked MiniMapPoint at start, if one is
 * set.
 */
#region

using UnityEngine;

#endregion

public class LightModelSet : MonoBehaviour
{
    public MiniMapPoint point;

    private void Start()
    {
        if (point != null)
            GetComponent<Renderer>().material.color = point.uiColor;
    }

    private void Update()
    {
    }
}
