/*
 * Copies target's position and forward direction into vec1 and vec2, giving the origin and
 * direction of a ray.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;

[TaskCategory ("GTA")]

public class GetRayInfoFromTransfrom:Action
{

public override void OnStart()
{

}

public SharedTransform target;

public SharedVector3 vec1;
public SharedVector3 vec2;

public override TaskStatus OnUpdate()
{
vec1.Value=target.Value.position;
vec2.Value=target.Value.forward;
return TaskStatus.Success;
}
}
