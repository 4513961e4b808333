/*
 * Succeeds when gun data exists with zero or fewer bullets; missing data fails.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;

public class IsGunBulletEmpty:Conditional
{
public SharedGunData gundata;

    public override TaskStatus OnUpdate()
    {
        if(gundata.Value!=null&&gundata.Value.bullet<=0)
        return TaskStatus.Success;
        return TaskStatus.Failure;
    }

}
