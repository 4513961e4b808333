using UnityEngine;
using BehaviorDesigner.Runtime;

public class ManEvents : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Forwards the punch type to this object's behaviour tree as a "Punch" event with the type as
	/// its argument.
	/// </summary>
	void Punch(string type)
    {
        GetComponent<BehaviorTree>().SendEvent<object>("Punch", type);
    }

	/// <summary>
	/// Same as Punch but raises "Punched", so trees can tell dealing a hit from taking one.
	/// </summary>
	void Punched(string type)
    {
        GetComponent<BehaviorTree>().SendEvent<object>("Punched", type);
    }
}
