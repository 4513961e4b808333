using UnityEngine;

public class CameraLookAt : MonoBehaviour {

    public Transform target;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Turns every frame to face target; with no target the rotation is left unchanged.
        transform.LookAt(target);
	}
}
