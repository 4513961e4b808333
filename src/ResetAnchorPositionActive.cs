/*
 * Each time the object is enabled, sets its anchored position to zero and then back to its
 * previous value.
 */
using UnityEngine;

public class ResetAnchorPositionActive : MonoBehaviour
{
    void OnEnable()
    {
        Vector3 resetAnchorPosition = GetComponent<RectTransform>().anchoredPosition3D;
        GetComponent<RectTransform>().anchoredPosition3D=(Vector3.zero);
        GetComponent<RectTransform>().anchoredPosition3D=(resetAnchorPosition);
    }
}
