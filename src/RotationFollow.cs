/*
 * Copies target's world rotation onto this object every frame.
 */
using UnityEngine;

public class RotationFollow : MonoBehaviour
{
    public Transform target;

    void Start()
    {

    }

    void Update()
    {
        transform.rotation = target.rotation;
    }
}
