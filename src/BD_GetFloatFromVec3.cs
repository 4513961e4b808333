/*
 * Copies one chosen component of Vec3 into target and succeeds.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("GTA")]
public class BD_GetFloatFromVec3 : BehaviorDesigner.Runtime.Tasks.Action
{
    public BehaviorDesigner.Runtime.SharedVector3 Vec3;
    public BehaviorDesigner.Runtime.SharedFloat target;
    public bool x;
    public bool y;
    public bool z;
    public override BehaviorDesigner.Runtime.Tasks.TaskStatus OnUpdate()
    {

        // Checks run x, then y, then z, so with several flags set the last one wins: x and z true
        // stores z, and no flag leaves target unchanged.
        if (x)
        {
            target.SetValue(Vec3.Value.x);
        }
        if (y)
        {
            target.SetValue(Vec3.Value.y);
        }
        if (z)
        {
            target.SetValue(Vec3.Value.z);
        }
        return BehaviorDesigner.Runtime.Tasks.TaskStatus.Success;
      
    }
}
