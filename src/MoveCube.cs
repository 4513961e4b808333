/*
 * Slides the object along its local z axis at speed units per second.
 */
using UnityEngine;

public class MoveCube : MonoBehaviour {

	public float speed=0.1f;


	void Start () {
	
	}
	
	void FixedUpdate () {
		transform.Translate (0, 0, speed*Time.deltaTime);
	}


}
