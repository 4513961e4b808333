/*
 * Shared variable wrapping a List of strings. SetValue casts directly, so a non-null object of
 * another type throws InvalidCastException. ToString gives "null" when the variable is empty and
 * otherwise the list type's name, not its contents, since List does not override ToString.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using BehaviorDesigner.Runtime;


[System.Serializable]
public class SharedStringList : SharedVariable
{
    [SerializeField]
    private List<String> mValue;
    public List<String> Value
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
        mValue = (List<String>)value;
    }

    public override string ToString()
    {
        return mValue == null ? "null" : mValue.ToString();
    }

    public static implicit operator SharedStringList(List<String> value)
    {
        SharedStringList sharedVariable = new SharedStringList();
        sharedVariable.SetValue(value);
        return sharedVariable;
    }
}
