/*
 * Adds gravity times frame time to vecSpeed's y each tick and succeeds; with gravity -9.8 and a
 * 0.02 s frame, y drops by 0.196.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("GTA")]
public class CharacterGravityDeal : BehaviorDesigner.Runtime.Tasks.Action
{
	public BehaviorDesigner.Runtime.SharedFloat gravity;
	public BehaviorDesigner.Runtime.SharedVector3 vecSpeed;
    public override BehaviorDesigner.Runtime.Tasks.TaskStatus OnUpdate()
    {

		vecSpeed.SetValue(new Vector3(vecSpeed.Value.x,vecSpeed.Value.y+gravity.Value*Time.deltaTime,vecSpeed.Value.z));
        return BehaviorDesigner.Runtime.Tasks.TaskStatus.Success;
      
    }

}
