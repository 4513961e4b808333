/*
 * Steps ChangedTarget toward Target by at most Speed per second and succeeds; with Speed 2 and a
 * 0.5 s frame, 0 moves to 1 toward 3, never past it.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("GTA")]
public class BD_FloatMoveToward : BehaviorDesigner.Runtime.Tasks.Action
{
  

	public BehaviorDesigner.Runtime.SharedFloat Speed;
	public BehaviorDesigner.Runtime.SharedFloat ChangedTarget;
	public BehaviorDesigner.Runtime.SharedFloat Target;



    public override BehaviorDesigner.Runtime.Tasks.TaskStatus OnUpdate()
    {

		ChangedTarget.SetValue (Mathf.MoveTowards (ChangedTarget.Value, Target.Value, Speed.Value * Time.deltaTime));

        return BehaviorDesigner.Runtime.Tasks.TaskStatus.Success;
    }
}
