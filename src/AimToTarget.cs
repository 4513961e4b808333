/*
 * Moves the aim transform part of the way toward target plus offset each tick, and fails when the
 * target is null or is this task's own transform.
 */
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using BehaviorDesigner.Runtime.Tasks.Unity.UnityGameObject;

[TaskCategory("GTA")]
public class AimToTarget: Action
{

	public SharedTransform aim;
	public SharedTransform target;
	public SharedVector3 offset;
	public float speed=10;
	public override void OnStart()
	{
	}

	public override TaskStatus OnUpdate()
	{
		if (target.Value == null){
			return TaskStatus.Failure;
		}
		if(target.Value==transform){
			return TaskStatus.Failure;
		}
		// With speed 10 and a 0.02 s frame, t is 0.2, which closes 20% of the gap.
		aim.Value.position = Vector3.Lerp(aim.Value.position,target.Value.position+offset.Value,speed*Time.deltaTime);
		return TaskStatus.Success;
	}

}
