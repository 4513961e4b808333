/*
 * A conditional with no update logic of its own; Punch plays the "Punch" sound through
 * MasterAudio.
 */
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using DarkTonic.MasterAudio;
using BehaviorDesigner.Runtime.Tasks.Unity.UnityGameObject;

[TaskCategory("GTA")]
public class BD_PunchMessDetect : Conditional
{

    public void Punch(string type)
    {

		MasterAudio.PlaySound("Punch");
		Debug.Log("fdgfdg");
    	
	}


}
