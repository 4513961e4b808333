// Stand-in for DarkTonic's Master Audio (DarkTonic.MasterAudio): plays nothing, records what the game asked for.
using System.Collections.Generic;
using UnityEngine;

namespace DarkTonic.MasterAudio
{
	public class MasterAudio : MonoBehaviour
	{
		public static readonly List<string> playedSounds = new List<string> (); // host hook
		public static string currentPlaylist; // host hook: null when no playlist was started or all were stopped
		public static bool playlistPaused; // host hook
		public static readonly List<(Transform transform, string group)> stoppedGroups = new List<(Transform, string)> (); // host hook

		public static void PlaySound (string sType, float volumePercentage = 1f, float? pitch = null, float delaySoundTime = 0f)
		{
			playedSounds.Add (sType);
		}

		public static void StartPlaylist (string playlistName)
		{
			currentPlaylist = playlistName;
			playlistPaused = false;
		}

		public static void StopAllPlaylists ()
		{
			currentPlaylist = null;
			playlistPaused = false;
		}

		public static void PauseAllPlaylists ()
		{
			playlistPaused = true;
		}

		public static void StopSoundGroupOfTransform (Transform trans, string sType)
		{
			stoppedGroups.Add ((trans, sType));
		}
	}
}
