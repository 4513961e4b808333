/*
 * Stops this transform's ShotLoop sound group when the component is disabled.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class StopGunSound : MonoBehaviour
{
    void OnDisable()
    {
        MasterAudio.StopSoundGroupOfTransform(transform, "ShotLoop");
    }
}
