/*
 * Shared variable wrapping a GDEGunsData. SetValue casts the object directly, so a non-null object
 * of another type throws InvalidCastException, and ToString prints "null" when the variable is
 * empty. The implicit conversion lets a GDEGunsData be assigned straight to a field of this type.
 */
using UnityEngine;
using System;
using BehaviorDesigner.Runtime;
using GameDataEditor;

[System.Serializable]
public class SharedGunData : SharedVariable
{
    [SerializeField]
    private GDEGunsData mValue;
    public GDEGunsData Value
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
        mValue = (GDEGunsData)value;
    }

    public override string ToString()
    {
        return mValue == null ? "null" : mValue.ToString();
    }

    public static implicit operator SharedGunData(GDEGunsData value)
    {
        SharedGunData sharedVariable = new SharedGunData();
        sharedVariable.SetValue(value);
        return sharedVariable;
    }
}
