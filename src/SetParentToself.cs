/*
 * Makes parent's Transform the parent of target's Transform and succeeds. Assigning
 * Transform.parent keeps the child's world position, not its local one.
 */
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("GTA")]
public class SetParentToself : Action {

    public SharedGameObject target;
    public SharedGameObject parent;

    public override void OnStart() {
    }

    public override TaskStatus OnUpdate() {
        target.Value.transform.parent = parent.Value.transform;
        return TaskStatus.Success;
    }
}
