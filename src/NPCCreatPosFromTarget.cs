/*
 * Picks a point Distance away from the target by rotating its forward vector a random whole number
 * of degrees, 0 to 359, about the world Y axis. It stores the point in newPosition and succeeds,
 * or fails when no target is set.
 */
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;


[TaskCategory("GTA")]
public class NPCCreatPosFromTarget : Action
{
    public SharedTransform target;
    public SharedVector3 newPosition;

    public SharedFloat Distance;

    public override void OnStart()
    {

    }

    public override TaskStatus OnUpdate()
    {

        if (target.Value == null)
            return TaskStatus.Failure;

        Vector3 vec = target.Value.forward * Distance.Value;
        vec = Quaternion.Euler(0, UnityEngine.Random.Range(0, 360), 0) * vec;

        newPosition.Value = vec + target.Value.position;

        return TaskStatus.Success;
    }

}
