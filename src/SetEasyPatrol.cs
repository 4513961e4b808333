/*
 * Stores the body's current position as startpoint and the point distance units ahead along its
 * forward axis as endPoint, then succeeds. Example: at the origin facing +Z with distance 10,
 * endPoint is (0, 0, 10).
 */
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("GTA")]
public class SetEasyPatrol : Action {

    public SharedGameObject body;

    public SharedVector3 startpoint;
    public SharedVector3 endPoint;
    public SharedFloat distance;

    public override void OnStart() {
    }

    public override TaskStatus OnUpdate() {
        startpoint.Value = body.Value.transform.position;
        endPoint.Value = body.Value.transform.position + body.Value.transform.forward * distance.Value;

        return TaskStatus.Success;
    }

}
