using UnityEngine;
using System;
using BehaviorDesigner.Runtime;

/// <summary>
/// Shared variable holding a StateEnum.HumanState value.
/// </summary>
[Serializable]
public class SharedHumanState : SharedVariable
{
    [SerializeField]
    private StateEnum.HumanState mValue;
    public StateEnum.HumanState Value
    {
        get { return mValue; }
        set { mValue = value; }
    }

    public override object GetValue()
    {
        return mValue;
    }

    public override void SetValue(object value)
    {
        // Goes through int, so the value must be a boxed int or a boxed HumanState; a null or
        // another type throws.
        mValue = (StateEnum.HumanState)(int)value;
    }

    public override string ToString()
    {
        return mValue.ToString();
    }

    public static implicit operator SharedHumanState(StateEnum.HumanState value)
    {
        SharedHumanState sharedVariable = new SharedHumanState();
        sharedVariable.SetValue(value);
        return sharedVariable;
    }
}
