// Stand-in for Behavior Designer's shared variables (BehaviorDesigner.Runtime): SharedVariable, SharedVariable<T> and the Shared* types.
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
	public abstract class SharedVariable
	{
		public string Name { get; set; }
		// True once the variable belongs to a tree (or is marked so by whoever binds the task).
		public bool IsShared { get; set; }
		// A shared variable that names no tree variable.
		public bool IsNone { get { return IsShared && string.IsNullOrEmpty(Name); } }

		public abstract object GetValue();
		public abstract void SetValue(object value);

		// A separate variable with the same name and value (for a tree's Instantiate copy).
		internal SharedVariable Copy()
		{
			return (SharedVariable)MemberwiseClone();
		}
	}

	public abstract class SharedVariable<T> : SharedVariable
	{
		protected T mValue;

		public T Value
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
			mValue = (T)value;
		}
	}

	public class SharedFloat : SharedVariable<float>
	{
		public static implicit operator SharedFloat(float value) { return new SharedFloat { mValue = value }; }
	}

	public class SharedInt : SharedVariable<int>
	{
		public static implicit operator SharedInt(int value) { return new SharedInt { mValue = value }; }
	}

	public class SharedBool : SharedVariable<bool>
	{
		public static implicit operator SharedBool(bool value) { return new SharedBool { mValue = value }; }
	}

	public class SharedString : SharedVariable<string>
	{
		public static implicit operator SharedString(string value) { return new SharedString { mValue = value }; }
	}

	public class SharedVector3 : SharedVariable<Vector3>
	{
		public static implicit operator SharedVector3(Vector3 value) { return new SharedVector3 { mValue = value }; }
	}

	public class SharedGameObject : SharedVariable<GameObject> { }

	public class SharedTransform : SharedVariable<Transform> { }

	public class SharedObject : SharedVariable<Object> { }

	public class SharedTransformList : SharedVariable<List<Transform>> { }

	public class SharedTweener : SharedVariable<Tweener> { }

	// Holder for a tree variable first set with a value none of the Shared* types takes (an enum, a list, null).
	internal class SharedAnything : SharedVariable<object> { }
}
