/*
 * In Awake, drops this object to y = 0, spawns replaceObj with the same pose under the same
 * parent, and then destroys itself. The swap happens as the scene loads.
 */
using UnityEngine;

public class Replace : MonoBehaviour {
    public GameObject replaceObj;
	// Use this for initialization
	void Awake () {
        Debug.Log("xdcfds");
        transform.position = new Vector3(transform.position.x,0,transform.position.z);
        GameObject g = (GameObject)Instantiate(replaceObj,transform.position,transform.rotation);
        g.transform.parent = transform.parent;
        Destroy(gameObject);
	}
}
