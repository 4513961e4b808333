using UnityEngine;
using System.Collections.Generic;
using GameDataEditor;

public class CharacterGarage : MonoBehaviour
{
	public Transform manSpace;

	public List<GameObject> carShows=new List<GameObject>();
	public int nowCar=0;

	// Use this for initialization
	void Start ()
	{
		var allkeys=Main.Sington().GetKeysBySchema("Character");
		string nowChar=Main.Sington().GetUserData().nowChar.Key;
		for(int i=0;i<allkeys.Count;i++)
		{
			GDECharacterData man;
			GDEDataManager.DataDictionary.TryGetCustom(allkeys[i],out man);

			// The same prefab the level loads for this character.
			GameObject temp=(GameObject)Instantiate(Resources.Load("Player/"+man.Key));
			temp.transform.SetParent(manSpace,false);
			carShows.Add(temp);

			if(man.Key==nowChar)
			{
				nowCar=i;
			}
		}

		// Only the current character's preview stays visible.
		for(int i=0;i<carShows.Count;i++)
		{
			carShows[i].SetActive(i==nowCar);
		}

		gameObject.SetActive(false);
	}

	public void OnBack()
	{
		NotificationCenter.DefaultCenter.PostNotification(this,"BackMain");
		gameObject.SetActive(false);
	}
}
