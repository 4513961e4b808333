/*
 * Action with no category that changes nothing and returns Success on every update.
 */
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;


public class SetColliderDisable : Action {

    public override void OnStart()
    {
        
    }

    public override TaskStatus OnUpdate()
    {

        return TaskStatus.Success;
    }

}
