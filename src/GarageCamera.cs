/*
 * Tweens the garage camera to poses that other objects post, each move and rotation taking 0.5
 * seconds. ChangeMainCamera returns it to the saved main pose.
 */
#region

using DG.Tweening;
using UnityEngine;

#endregion

public class GarageCamera : MonoBehaviour
{
    public Vector3 position;

    public Vector3 localAngle;

    private void Start()
    {
        NotificationCenter.DefaultCenter.AddObserver(this, "ChangePosition");
        NotificationCenter.DefaultCenter.AddObserver(this, "ChangeRotation");
        NotificationCenter.DefaultCenter.AddObserver(this, "ChangeMainCamera");
    }

    [ContextMenu("MainCamera")]
    private void ChangeMainCamera()
    {
        transform.DOMove(position, 0.5f);
        transform.DORotate(localAngle, 0.5f);
    }

    /// <summary>
    /// Editor menu action that stores the camera's current world position and Euler angles as the
    /// main pose.
    /// </summary>
    [ContextMenu("Save")]
    private void SaveNowData()
    {
        position = transform.position;
        localAngle = transform.eulerAngles;
    }

    private void ChangePosition(NotificationCenter.Notification note)
    {
        // The notification's objectdata is cast to Vector3, so senders must post a Vector3.
        transform.DOMove((Vector3) note.objectdata, 0.5f);
    }

    private void ChangeRotation(NotificationCenter.Notification note)
    {
        transform.DORotate((Vector3) note.objectdata, 0.5f);
    }
}
