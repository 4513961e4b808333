/*
 * Copies the ETCInput axis named by inputAxis into inputValue each tick and succeeds.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;

[TaskCategory ("GTA")]
public class InputAxieUpdate:Action
{
    public SharedFloat inputValue;
    public SharedString inputAxis;

    public override TaskStatus OnUpdate()
    {
        inputValue.SetValue(ETCInput.GetAxis(inputAxis.Value));
        return TaskStatus.Success;
    }
}
