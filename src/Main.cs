/*
 * Lazily created, persistent singleton that gives the other scripts access to the shared game data
 * store. It also handles the Escape key. Sington builds the object on first use, and AddComponent
 * runs Awake at once, so the data file is loaded before the instance is returned. The getters look
 * up typed records by key, for example "level" + 3 gives "level3", or "UserData" for the user's
 * data.
 */
using UnityEngine;
using System.Collections.Generic;
using GameDataEditor;

public class Main : MonoBehaviour
{

	private static Main mainSington;
	public int nowLevel=1;
	public int nowCoins=0;
    public int showTip = 0;
	
	void Awake()
	{
		GDEDataManager.Init("gde_data");
	}
	
	public Dictionary<string,object> GetGameDate()
	{
		return GDEDataManager.DataDictionary;
	}
	
	public List<string> GetKeysBySchema(string schemaName)
	{
		List<string> keys;
		GDEDataManager.GetAllDataKeysBySchema(schemaName, out keys);
		return keys;
	}
	
	public GDELevelDataData GetNowLevelData(int levelIndex)
	{
		GDELevelDataData data;
		GetGameDate().TryGetCustom<string, object, GDELevelDataData>("level"+levelIndex, out data);
		return data;
	}
	
	public GDEUserDataData GetUserData()
	{
		GDEUserDataData data;
		GetGameDate().TryGetCustom<string, object, GDEUserDataData>("UserData", out data);
		return data;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			// Escape does nothing in the Loading and Game scenes.
			if(Application.loadedLevelName=="Loading"||Application.loadedLevelName=="Game")
			{
                return;
			}
			// The prefab is renamed to "ExitGame" so this Find sees it, and repeated presses do
			// not stack dialogs.
			if(GameObject.Find("ExitGame")==null)
			{
				GameObject g=Instantiate(Resources.Load("ExitGame")) as GameObject;
				g.name="ExitGame";
			}
		}



	}
	
	//get mainobject sington
	public static Main Sington()
	{
		if (mainSington == null) {
			GameObject g = new GameObject ();
			g.name = "Main";
			// Survives scene loads, so every scene shares one instance and one data store.
			DontDestroyOnLoad (g);
			mainSington = g.AddComponent<Main> (); 
			return mainSington;
		}

		return mainSington;
	}
}
