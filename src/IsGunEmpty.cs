/*
 * Succeeds when there is no gun or the gun object is itself inactive.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;

public class IsGunEmpty:Conditional
{
    public SharedGameObject gun;
    public override TaskStatus OnUpdate()
    {
        if(gun.Value==null||!gun.Value.activeSelf)
        return TaskStatus.Success;
        return TaskStatus.Failure;
    }
}
