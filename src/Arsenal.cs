/*
 * Makes one preview under gunSpace for each key of the Guns schema, shows only the user's current
 * gun, then hides its own panel until something turns it on. OnBack posts BackMain and hides the
 * panel again.
 */
using UnityEngine;
using System.Collections.Generic;
using GameDataEditor;

public class Arsenal : MonoBehaviour
{
	public Transform gunSpace;

	public List<GameObject> carShows=new List<GameObject>();
	/// <summary>
	/// Stays 0 when no key matches the current gun, so the first preview is the one shown.
	/// </summary>
	public int nowCar=0;

	// Use this for initialization
	void Start ()
	{
		var allkeys=Main.Sington().GetKeysBySchema("Guns");
		string nowGun=Main.Sington().GetUserData().nowGun.Key;
		for(int i=0;i<allkeys.Count;i++)
		{
			GDEGunsData gun;
			GDEDataManager.DataDictionary.TryGetCustom(allkeys[i],out gun);

			GameObject temp=(GameObject)Instantiate(Resources.Load("ShowGun/"+gun.showGun));
			temp.transform.SetParent(gunSpace,false);
			carShows.Add(temp);

			if(gun.Key==nowGun)
			{
				nowCar=i;
			}
		}

		// Only the current gun's preview stays visible.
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
