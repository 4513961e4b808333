using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Goes to a scene through a loading scene. A kept Loading object waits in the loading scene and
/// then loads the target, so the loading scene needs nothing in it.
/// </summary>
public class Loading : MonoBehaviour
{
	// The scene that was left by the last load.
	public static string lasScene;
	public string sceneName;
	public string loadingSceneName;
	// Real seconds the loading screen stays up.
	public float showTime;

	public static void LoadScene (string sceneName, string loadingSceneName)
	{
		Begin (sceneName, loadingSceneName, 1f);
	}

	public static void LoadSceneNow (string sceneName, string loadingSceneName)
	{
		Begin (sceneName, loadingSceneName, 0f);
	}

	static void Begin (string sceneName, string loadingSceneName, float showTime)
	{
		lasScene = Application.loadedLevelName;
		GameObject g = new GameObject ("Loading");
		DontDestroyOnLoad (g);
		Loading loading = g.AddComponent<Loading> ();
		loading.sceneName = sceneName;
		loading.loadingSceneName = loadingSceneName;
		loading.showTime = showTime;
		SceneManager.LoadScene (loadingSceneName);
	}

	void Update ()
	{
		if (Application.loadedLevelName != loadingSceneName) {
			return;
		}
		// Real time, so a stopped game still gets through the loading screen.
		showTime -= Time.unscaledDeltaTime;
		if (showTime <= 0) {
			SceneManager.LoadScene (sceneName);
			Destroy (gameObject);
		}
	}
}
