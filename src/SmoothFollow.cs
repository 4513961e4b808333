using UnityEngine;

/// <summary>
/// The camera rig: stays height above its target, looks at lookTarget (the target when none), and
/// turns on one of its child cameras by name.
/// </summary>
public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public Transform lookTarget;
	public float height;

	private string fadeCamera;

	void LateUpdate ()
	{
		if (target == null)
		{
			return;
		}
		transform.position = target.position + Vector3.up * height;
		transform.LookAt(lookTarget != null ? lookTarget : target);
	}

	/// <summary>
	/// Turns on the child of that name and every other child off; a faded change still pending is dropped.
	/// </summary>
	public void ChangeCameraByName (string name)
	{
		fadeCamera = null;
		for (int i = 0; i < transform.childCount; i++)
		{
			Transform child = transform.GetChild(i);
			child.gameObject.SetActive(child.name == name);
		}
	}

	/// <summary>
	/// Changes the camera once the screen is dark. FadeEffect fades in and back out over the same
	/// time, so fadeOut is not used.
	/// </summary>
	public void ChangeCameraByNameWithFade (string name, float fadeIn, float fadeOut)
	{
		fadeCamera = name;
		FadeEffect.DoFade(fadeIn, gameObject, "ChangeFadeCamera", 0);
	}

	void ChangeFadeCamera ()
	{
		if (fadeCamera != null)
		{
			ChangeCameraByName(fadeCamera);
		}
	}
}
