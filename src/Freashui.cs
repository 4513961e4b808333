/*
 * Does nothing; OnStart is empty and OnUpdate always returns Success.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
//刷新界面
public class Freashui:Action
{
    public override void OnStart()
    {
     
    }

    public override TaskStatus OnUpdate()
    {

        return TaskStatus.Success;
    }
}
