/*
 * Half a second after the scene starts, checks whether the previous scene's name appears in
 * loadAdSceneNames. If it does, it asks the ad SDK to show an interstitial ad.
 */
using UnityEngine;

public class LoadAD : MonoBehaviour
{

	public string[] loadAdSceneNames;

	// Use this for initialization
	void Start ()
	{
		Invoke ("LoadAd", 0.5f);
	}

	void LoadAd()
	{
		Debug.Log (ChangeScene.lastSceneName);
		for (int i=0; i<loadAdSceneNames.Length; i++) 
		{
			if (ChangeScene.lastSceneName == loadAdSceneNames [i]) 
			{
				Debug.Log ("插入广告");
				ZallalinSDK.Instance ().ShowInterstisialAdmob ("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
			}
		}
	}
	

}
