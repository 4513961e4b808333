// Stand-in for EasyTouch Controls (ETCInput): axes set by the host, settings of the controls found by name.
using System.Collections.Generic;
using UnityEngine;

public static class ETCInput
{
	static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();

	public static void SetAxis (string axisName, float value) // host hook
	{
		axes [axisName] = value;
	}

	public static float GetAxis (string axisName)
	{
		float value;
		return axes.TryGetValue (axisName, out value) ? value : 0;
	}

	public static void SetControlVisible (string controlName, bool value)
	{
		var control = Find (controlName);
		if (control != null)
			control.visible = value;
	}

	public static void SetControlSwipeIn (string controlName, bool value)
	{
		var control = Find (controlName);
		if (control != null)
			control.swipeIn = value;
	}

	static ETCBase Find (string controlName)
	{
		var go = GameObject.Find (controlName);
		return go != null ? go.GetComponent<ETCBase> () : null;
	}
}
