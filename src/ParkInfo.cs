using UnityEngine;
using UnityEngine.UI;

public class ParkInfo : MonoBehaviour
{
	public Image bar;
	// Use this for initialization
	void Start ()
	{
	
	}

	public void SetBar(float t)
	{
		// Expects a value from 0 to 1.
		bar.fillAmount=t;
	}
}
