/*
 * Turns the projector on only while this object is visible to some camera; it starts switched off.
 */
using UnityEngine;

public class LampCull : MonoBehaviour
{
	public Projector light;
	// Use this for initialization
	void Start ()
	{	
		light.enabled=false;
	}

	void OnBecameInvisible()
	{	
		light.enabled=false;
	}

	void OnBecameVisible()
	{	
		light.enabled=true;
	}
}
