// Stand-in for Unity Standard Assets' CrossPlatformInputManager: axes and buttons set by the host.
using System.Collections.Generic;
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
	public static class CrossPlatformInputManager
	{
		static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();
		static readonly HashSet<string> held = new HashSet<string> ();
		static readonly Dictionary<string, int> pressedFrames = new Dictionary<string, int> ();

		public static void SetAxis (string name, float value)
		{
			axes [name] = value;
		}

		// The button is held from now on and "down" during the next frame only.
		public static void SetButtonDown (string name)
		{
			held.Add (name);
			pressedFrames [name] = Time.frameCount;
		}

		public static void SetButtonUp (string name)
		{
			held.Remove (name);
		}

		public static float GetAxis (string name)
		{
			float value;
			return axes.TryGetValue (name, out value) ? value : 0;
		}

		public static bool GetButton (string name)
		{
			return held.Contains (name);
		}

		public static bool GetButtonDown (string name)
		{
			int frame;
			return pressedFrames.TryGetValue (name, out frame) && Time.frameCount == frame + 1;
		}
	}
}
