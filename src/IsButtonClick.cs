/*
 * Always succeeds without checking any button or input.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using UnityEngine.UI;

[TaskCategory ("GTA")]

public class IsButtonClick:Conditional
{
    public override TaskStatus OnUpdate()
    {
        return TaskStatus.Success;
    }
}
