/*
 * Inspector context-menu action that records the object's local position and Euler rotation into
 * pos and angle.
 */
using UnityEngine;
using UnityEngine.UI;

public class PRSave : MonoBehaviour
{
    public Vector3 pos;
    public Vector3 angle;

    [ContextMenu("SavePR")]
    void SavePR()
    {
        pos = transform.localPosition;
        angle = transform.localEulerAngles;
    }
}
