/*
 * Picks from list the transform whose ground-plane direction makes the smallest angle with this
 * object's forward and stores it in target, failing on a missing or empty list.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("GTA")]
public class BD_GetNestAngleFromTansfroms : BehaviorDesigner.Runtime.Tasks.Action
{
    public BehaviorDesigner.Runtime.SharedTransformList list;
    public BehaviorDesigner.Runtime.SharedTransform target;
    float angle;
    float minAngle;
    Vector3 vec;

    public override BehaviorDesigner.Runtime.Tasks.TaskStatus OnUpdate()
    {

        // 360 exceeds any angle Vector3.Angle returns, which is 0 to 180, so the first entry is
        // always stored before later ones compete.
        minAngle = 360;
        angle = 0;

        if (list==null || list.Value==null || list.Value.Count==0) //其他的错误处理
        {
            return BehaviorDesigner.Runtime.Tasks.TaskStatus.Failure;
        }
        for (int i = 0; i < list.Value.Count; ++i)
        {

            vec = list.Value[i].transform.position - transform.position;
            vec.y = 0;
            angle= Vector3.Angle(transform.forward, vec.normalized);

            // Strict less-than keeps the earlier entry on ties.
            if (angle < minAngle)
            {
                minAngle = angle;
                target.Value = list.Value[i];
            } 

        }
        return BehaviorDesigner.Runtime.Tasks.TaskStatus.Success;
      
    }
}
