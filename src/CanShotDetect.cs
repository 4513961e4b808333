/*
 * A conditional that reads the target's layer name but returns Failure on every tick.
 */
using UnityEngine;

public class CanShotDetect : BehaviorDesigner.Runtime.Tasks.Conditional
{

	public BehaviorDesigner.Runtime.SharedGameObject target;
    public override BehaviorDesigner.Runtime.Tasks.TaskStatus OnUpdate()
    {
		if(LayerMask.LayerToName(target.Value.layer)=="People"){
			
		}

        return BehaviorDesigner.Runtime.Tasks.TaskStatus.Failure;
      
    }
}
