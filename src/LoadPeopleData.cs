/*
 * Action in the GTA category that holds a shared body GameObject and returns Success on every
 * update.
 */
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("GTA")]
public class LoadPeopleData : Action {

    public SharedGameObject body;

    public override void OnStart() {
    }

    public override TaskStatus OnUpdate() {
        return TaskStatus.Success;
    }
}
