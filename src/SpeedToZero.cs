/*
 * Zeroes the body's horizontal Rigidbody velocity while keeping its vertical part, then succeeds.
 * Example: (3, -2, 4) becomes (0, -2, 0).
 */
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using BehaviorDesigner.Runtime.Tasks.Movement;

[TaskCategory("GTA")]
public class SpeedToZero : Action {

    public SharedGameObject body;

    public override void OnStart() {
        
    }

    public override TaskStatus OnUpdate() {
        body.Value.GetComponent<Rigidbody>().velocity =new Vector3(0,body.Value.GetComponent<Rigidbody>().velocity.y,0);
        return TaskStatus.Success;
    }

}
