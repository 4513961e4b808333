/*
 * Each update places fireTarget at fightTarget's position plus offset, then steers the Rigidbody
 * toward targetPosition on the horizontal plane at runSpeed. It keeps the body's vertical velocity
 * and mirrors the result in VecSpeed. Within arriveDistance the velocity is left alone; both cases
 * return Success, and only a missing fightTarget fails.
 */
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("GTA")]
public class NPCGunModeMove : Action
{
    public SharedFloat runSpeed;
    public SharedVector3 VecSpeed;
    public SharedVector3 targetPosition;
    public SharedFloat arriveDistance;

    public SharedTransform fightTarget;
    public SharedVector3 offset;
    public SharedTransform fireTarget;

    Vector3 vec;

    public override void OnStart()
    {

    }

    public override TaskStatus OnUpdate()
    {
        if (fightTarget.Value == null)
            return TaskStatus.Failure;

        fireTarget.Value.position = fightTarget.Value.position + offset.Value;
        vec = (targetPosition.Value - transform.position);
        vec.y = 0;

        if (Vector3.Distance(Vector3.zero, vec) <= arriveDistance.Value)
            return TaskStatus.Success;

        // Example: a flat offset of (3, 0, 4) normalizes to (0.6, 0, 0.8) and, at runSpeed 2,
        // becomes (1.2, 0, 1.6).
        vec = vec.normalized;
        vec *= runSpeed.Value;
        VecSpeed.Value = new Vector3(vec.x, GetComponent<Rigidbody>().velocity.y, vec.z);
        transform.gameObject.GetComponent<Rigidbody>().velocity = (VecSpeed.Value);

        return TaskStatus.Success;
    }
}
