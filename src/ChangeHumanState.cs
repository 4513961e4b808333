/*
 * Copies newState into the shared nowState and succeeds in one tick, so later tasks reading
 * nowState see the new value.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("GTA")]
[TaskIcon("Assets/Behavior Designer/Third Party/Icons/StateChange.png")]
public class ChangeHumanState : BehaviorDesigner.Runtime.Tasks.Action
{
	public SharedHumanState nowState;
	public SharedHumanState  newState;

    public override void OnStart()
    {
       
    }
    public override BehaviorDesigner.Runtime.Tasks.TaskStatus OnUpdate()
    {

		nowState.Value = newState.Value;
        return BehaviorDesigner.Runtime.Tasks.TaskStatus.Success;
      
    }
}
