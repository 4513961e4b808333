/*
 * Shared variable holding a StateEnum.CarState so trees can store and pass car states. The
 * implicit conversion lets a plain state be assigned where this variable is expected, and it
 * routes the value through SetValue.
 */
using UnityEngine;
using System;
using BehaviorDesigner.Runtime;

[Serializable]
public class SharedCarStateVariable : SharedVariable
{
    [SerializeField]
    private StateEnum.CarState mValue;
    public StateEnum.CarState Value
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
        // The object is unboxed as int before the cast to CarState.
        mValue = (StateEnum.CarState)(int)value;
    }

    public override string ToString()
    {
        return mValue.ToString();
    }

    public static implicit operator SharedCarStateVariable(StateEnum.CarState value)
    {
        SharedCarStateVariable sharedVariable = new SharedCarStateVariable();
        sharedVariable.SetValue(value);
        return sharedVariable;
    }
}
