// The start: does the engine's part for the game's first scene, which holds one object with the `test`
// component, and steps frames until the Cover scene is loaded through the Loading scene.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
	public static int Main()
	{
		Screen.SetResolution(1920, 1080, true);
		Console.WriteLine("Screen: " + Screen.width + "x" + Screen.height);
		SceneManager.sceneLoaded += (scene, mode) => Console.WriteLine("Scene loaded: " + scene.name);
		new GameObject("test").AddComponent<test>();
		for (int frame = 0; frame < 1000 && Application.loadedLevelName != "Cover"; frame++)
			Host.Step(1f / 30);
		Console.WriteLine("Resolution chosen: " + Screen.width + "x" + Screen.height);
		return Application.loadedLevelName == "Cover" ? 0 : 1;
	}
}
