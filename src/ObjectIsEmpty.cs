/*
 * Condition that succeeds when the shared GameObject is null, including a destroyed one under
 * Unity's equality check, and fails otherwise.
 */
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("GTA")]
public class ObjectIsEmpty : Conditional {

    public SharedGameObject obj;

    public override TaskStatus OnUpdate() {

        if (obj.Value == null) {
            return TaskStatus.Success;
        }
        else {
            return TaskStatus.Failure;
        }
            
    }
}
