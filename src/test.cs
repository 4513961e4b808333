using UnityEngine;

public class test : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Only two resolutions are used: 1280x768, or 800x480 for narrower or shorter screens.
		if (Screen.width > 1280) {
			Screen.SetResolution (1280, 768, true);
		}else if (Screen.width == 1280) {
			if(Screen.height < 768f)
				Screen.SetResolution(800, 480, true);
			else 
				Screen.SetResolution (1280,  768, true);
		} else
			Screen.SetResolution(800,480, true);
		// Runs after the resolution is set.
		Loading.LoadScene ("Cover", "Loading");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
