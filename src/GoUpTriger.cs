using UnityEngine;
using System.Collections;

public class GoUpTriger : MonoBehaviour
{
	public GameObject car;
	public bool havePeople;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// V rides while someone is in the trigger and C unrides, each behind a fade that calls the
		// named method on this object.
		if(havePeople && Input.GetKeyDown(KeyCode.V))
		{
			FadeEffect.DoFade(1, gameObject, "DoRide", 0);
			DarkTonic.MasterAudio.MasterAudio.PlaySound("Ride");
		}
		if(Input.GetKeyDown(KeyCode.C))
		{
			FadeEffect.DoFade(1, gameObject, "DoUnRide", 0);
			DarkTonic.MasterAudio.MasterAudio.PlaySound("Ride");
		}
	}

	void DoUnRide()
	{
		Hashtable table=new Hashtable();
		table.Add("RideCar", this);
		// The car is made unusable before listeners hear of it, while DoRide enables it first.
		car.GetComponent<VehicleController>().isCanUse=false;
		NotificationCenter.DefaultCenter.PostNotification(this, "UnRideCar", table);
	}

	void DoRide()
	{
		car.GetComponent<VehicleController>().isCanUse=true;
		Hashtable table=new Hashtable();
		table.Add("RideCar", this);
		NotificationCenter.DefaultCenter.PostNotification(this, "RideCar", table);
	}

	/// <summary>
	/// Any collider sets the flag, and any exit clears it even if another one is still inside.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		havePeople=true;
	}

	void OnTriggerExit(Collider other)
	{
		havePeople=false;
	}
}
