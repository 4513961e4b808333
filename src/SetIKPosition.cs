using UnityEngine;

/// <summary>
/// Holds the IK target of a character's hand.
/// </summary>
public class SetIKPosition : MonoBehaviour
{
	public Transform target;
}
