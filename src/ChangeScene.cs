using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads a scene after a delay in scaled time; a paused game (timeScale 0) never changes.
/// </summary>
public class ChangeScene : MonoBehaviour
{
	// The scene that was left by the last change.
	public static string lastSceneName;
	public string sceneName;

	public static void StartChange (string sceneName, float time)
	{
		GameObject g = new GameObject ("ChangeScene");
		ChangeScene change = g.AddComponent<ChangeScene> ();
		change.sceneName = sceneName;
		change.Invoke ("Change", time);
	}

	void Change ()
	{
		lastSceneName = Application.loadedLevelName;
		SceneManager.LoadScene (sceneName);
	}
}
