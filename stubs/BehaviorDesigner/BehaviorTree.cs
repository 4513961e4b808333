// Stand-in for Behavior Designer's BehaviorTree, ExternalBehavior and GlobalVariables (BehaviorDesigner.Runtime): variables by name and recorded events; runs no tree.
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
	public class BehaviorTree : MonoBehaviour
	{
		// host hook: every SendEvent call in order, with its arguments (none to three).
		public List<(string name, object[] args)> sentEvents = new List<(string name, object[] args)>();

		List<SharedVariable> variables = new List<SharedVariable>();
		// The tree this one was made as; a clone made by Instantiate shares it until Cloned runs.
		Origin origin;

		public BehaviorTree()
		{
			origin = new Origin { tree = this };
		}

		public ExternalBehavior ExternalBehavior { get; set; }

		public SharedVariable GetVariable(string name)
		{
			return Variables.Get(variables, name);
		}

		public void SetVariable(string name, SharedVariable item)
		{
			Variables.Set(variables, name, item);
		}

		public void SetVariableValue(string name, object value)
		{
			Variables.SetValue(variables, name, value);
		}

		public List<SharedVariable> GetAllVariables()
		{
			return variables;
		}

		public void SendEvent(string name)
		{
			sentEvents.Add((name, new object[0]));
		}

		public void SendEvent<T>(string name, T arg1)
		{
			sentEvents.Add((name, new object[] { arg1 }));
		}

		public void SendEvent<T, U>(string name, T arg1, U arg2)
		{
			sentEvents.Add((name, new object[] { arg1, arg2 }));
		}

		public void SendEvent<T, U, V>(string name, T arg1, U arg2, V arg3)
		{
			sentEvents.Add((name, new object[] { arg1, arg2, arg3 }));
		}

		// An instantiated copy gets its own variables, as Unity's copy of a serialized tree would, with values
		// that point into the original's copied hierarchy pointing into the copy; it has received no events.
		internal override void Cloned()
		{
			var map = new Dictionary<Object, Object>();
			Transform copy = transform, source = origin.tree.transform;
			while (copy.parent != null) {
				copy = copy.parent;
				source = source.parent;
			}
			MapTree(source, copy, map);
			origin = new Origin { tree = this };
			sentEvents = new List<(string name, object[] args)>();
			variables = variables.ConvertAll(v => {
				var c = v.Copy();
				object value = c.GetValue();
				Object o = value as Object;
				if (o is not null && map.ContainsKey(o))
					c.SetValue(map[o]);
				else if (value is IList list && value.GetType().IsGenericType) {
					var newList = (IList)System.Activator.CreateInstance(value.GetType(), value);
					for (int i = 0; i < newList.Count; i++)
						if (newList[i] is Object e && map.ContainsKey(e))
							newList[i] = map[e];
					c.SetValue(newList);
				}
				return c;
			});
		}

		static void MapTree(Transform source, Transform copy, Dictionary<Object, Object> map)
		{
			map[source.gameObject] = copy.gameObject;
			var sourceComponents = source.GetComponents<Component>();
			var copyComponents = copy.GetComponents<Component>();
			for (int i = 0; i < sourceComponents.Length; i++)
				map[sourceComponents[i]] = copyComponents[i];
			for (int i = 0; i < source.childCount; i++)
				MapTree(source.GetChild(i), copy.GetChild(i), map);
		}

		class Origin
		{
			public BehaviorTree tree;
		}
	}

	public class ExternalBehavior : Object { }

	public class GlobalVariables
	{
		static GlobalVariables instance;
		public static GlobalVariables Instance { get { return instance ?? (instance = new GlobalVariables()); } }

		List<SharedVariable> variables = new List<SharedVariable>();

		public SharedVariable GetVariable(string name)
		{
			return Variables.Get(variables, name);
		}

		public void SetVariableValue(string name, object value)
		{
			Variables.SetValue(variables, name, value);
		}
	}

	// Variables by name, shared by BehaviorTree and GlobalVariables; a name is created the first time it is set.
	static class Variables
	{
		public static SharedVariable Get(List<SharedVariable> list, string name)
		{
			return list.Find(v => v.Name == name);
		}

		public static void Set(List<SharedVariable> list, string name, SharedVariable item)
		{
			item.Name = name;
			item.IsShared = true;
			int i = list.FindIndex(v => v.Name == name);
			if (i >= 0)
				list[i] = item;
			else
				list.Add(item);
		}

		public static void SetValue(List<SharedVariable> list, string name, object value)
		{
			var variable = Get(list, name);
			if (variable == null) {
				variable = For(value);
				Set(list, name, variable);
			}
			variable.SetValue(value);
		}

		// The Shared* type that holds a value of this type.
		static SharedVariable For(object value)
		{
			switch (value) {
				case float _: return new SharedFloat();
				case int _: return new SharedInt();
				case bool _: return new SharedBool();
				case string _: return new SharedString();
				case Vector3 _: return new SharedVector3();
				case GameObject _: return new SharedGameObject();
				case Transform _: return new SharedTransform();
				case List<Transform> _: return new SharedTransformList();
				case Tweener _: return new SharedTweener();
				case Object _: return new SharedObject();
				default: return new SharedAnything();
			}
		}
	}
}
