/*
 * Condition in the GTA category that returns Success on every update without testing anything.
 */
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using BehaviorDesigner.Runtime.Tasks.Movement;

[TaskCategory("GTA")]
public class SphereDetectionList : Conditional {

    public override TaskStatus OnUpdate()
    {

        return TaskStatus.Success;
    }
}
