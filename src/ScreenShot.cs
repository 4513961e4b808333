/*
 * Pressing Space saves a screenshot into the data folder, named by the current second.
 */
using UnityEngine;
using System;

public class ScreenShot : MonoBehaviour {

	string format;
	void Start(){
		format ="yyyy-MM-dd-HH-mm-ss";
	}
	void Update () {
		if (Input.GetKeyDown (KeyCode.Space)) {
			Application.CaptureScreenshot (Application.dataPath + "/" + DateTime.Now.ToString (format) + ".png");
		}
		
	}
}
