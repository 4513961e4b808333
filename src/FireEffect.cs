using UnityEngine;

/// <summary>
/// A spawned fire that keeps to its target's position each frame.
/// </summary>
public class FireEffect : MonoBehaviour
{
	public Transform target;

	void Update ()
	{
		if (target != null)
		{
			transform.position = target.position;
		}
	}
}
