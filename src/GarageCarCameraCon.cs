/*
 * Holds a camera pose for one garage view. Each time its object is enabled, it posts that pose as
 * ChangePosition and ChangeRotation so GarageCamera tweens to it.
 */
#region

using DarkTonic.MasterAudio;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

#endregion

public class GarageCarCameraCon : MonoBehaviour
{
    public Vector3 cameraPositon;

    public Vector3 cameraRotation;

    /// <summary>
    /// These editor menu actions copy the pose from the scene's GarageCamera, or snap that camera
    /// to it directly without tweening.
    /// </summary>
    [ContextMenu("SaveCameraData")]
    private void SaveData()
    {
        cameraPositon = FindObjectOfType<GarageCamera>().transform.position;
        cameraRotation = FindObjectOfType<GarageCamera>().transform.eulerAngles;
    }

    [ContextMenu("LoadCameraData")]
    private void LoadData()
    {
        FindObjectOfType<GarageCamera>().transform.position = cameraPositon;
        FindObjectOfType<GarageCamera>().transform.eulerAngles = cameraRotation;
    }


    private void OnEnable()
    {
        Move();
    }

    public void Move()
    {
        NotificationCenter.DefaultCenter.PostNotification(this, "ChangePosition", cameraPositon);
        NotificationCenter.DefaultCenter.PostNotification(this, "ChangeRotation", cameraRotation);
    }
}
