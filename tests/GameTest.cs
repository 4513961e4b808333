// Test helpers: each test starts from an empty world, builds what a scene or prefab would hold, and steps frames.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using DarkTonic.MasterAudio;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
	protected GameTest()
	{
		foreach (GameObject g in Resources.FindObjectsOfTypeAll<GameObject>())
			if (g && g.transform.parent == null) UnityEngine.Object.DestroyImmediate(g);
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Screen.SetResolution(1280, 768, true);
		MasterAudio.playedSounds.Clear();
		MasterAudio.currentPlaylist = null;
		MasterAudio.playlistPaused = false;
		MasterAudio.stoppedGroups.Clear();
		ZallalinSDK.Instance().payForTests = false;
		ZallalinSDK.Instance().shownInterstitials.Clear();
		ZallalinSDK.Instance().billedItems.Clear();
		SceneManager.LoadScene("Test");
		Frames(1);
	}

	// Runs n frames of dt seconds each.
	protected static void Frames(int n, float dt = 0.02f)
	{
		for (int i = 0; i < n; i++) Host.Step(dt);
	}

	// Runs frames until that many seconds have passed.
	protected static void Seconds(float seconds, float dt = 0.02f)
	{
		Frames(Mathf.CeilToInt(seconds / dt - 0.001f), dt);
	}

	protected static GameObject Make(string name, Transform parent = null)
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.SetParent(parent, false);
		return g;
	}

	protected static T Make<T>(string name, Transform parent = null) where T : Component
	{
		return Make(name, parent).AddComponent<T>();
	}

	// Builds a prefab asset under a Resources path: built inactive so that nothing in it wakes.
	protected static GameObject Prefab(string path, Action<GameObject> build)
	{
		GameObject g = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
		g.SetActive(false);
		build(g);
		Host.RegisterAsset(path, g);
		g.SetActive(true);
		return g;
	}

	// A private field of the game's code, as the inspector would set or show it.
	protected static void SetField(object target, string field, object value)
	{
		target.GetType().GetField(field, Flags).SetValue(target, value);
	}

	protected static T GetField<T>(object target, string field)
	{
		return (T)target.GetType().GetField(field, Flags).GetValue(target);
	}

	const System.Reflection.BindingFlags Flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public
		| System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.FlattenHierarchy;

	// Binds a task to its object as a tree does: shared variable fields the tree leaves unset are empty variables.
	protected static void Bind(BehaviorDesigner.Runtime.Tasks.Task t, GameObject go)
	{
		foreach (System.Reflection.FieldInfo f in t.GetType().GetFields())
			if (f.GetValue(t) == null && f.FieldType.IsSubclassOf(typeof(BehaviorDesigner.Runtime.SharedVariable)))
				f.SetValue(t, Activator.CreateInstance(f.FieldType));
		t.GameObject = go;
	}

	// What the code wrote to standard output while the action ran.
	protected static string Output(Action action)
	{
		TextWriter old = Console.Out;
		StringWriter w = new StringWriter();
		Console.SetOut(w);
		try { action(); }
		finally { Console.SetOut(old); }
		return w.ToString();
	}
}
