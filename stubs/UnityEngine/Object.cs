// Stand-in for the Unity engine (UnityEngine): Object (fake null, Destroy, Instantiate), Component, Behaviour, MonoBehaviour.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		static int nextId;
		internal string _name = "";
		internal bool destroyed, dying;
		int id = ++nextId;

		public string name
		{
			get { Component c = this as Component; return c != null && c.go != null ? c.go._name : _name; }
			set { Component c = this as Component; if (c != null && c.go != null) c.go._name = value; else _name = value; }
		}

		static bool Same(Object a, Object b)
		{
			bool an = a is null, bn = b is null;
			if (an && bn) return true;
			if (bn) return a.destroyed;
			if (an) return b.destroyed;
			return ReferenceEquals(a, b);
		}
		public static bool operator ==(Object x, Object y) { return Same(x, y); }
		public static bool operator !=(Object x, Object y) { return !Same(x, y); }
		public static implicit operator bool(Object exists) { return !Same(exists, null); }
		public override bool Equals(object other) { return (other == null || other is Object) && Same(this, other as Object); }
		public override int GetHashCode() { return id; }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		public static void Destroy(Object obj) { World.QueueDestroy(obj); }
		public static void DestroyImmediate(Object obj) { World.DestroyNow(obj); }
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject g = target as GameObject ?? (target as Component)?.go;
			// Any GameObject is marked here, child or root; Unity keeps only root GameObjects (or
			// those a component sits on at the root) and warns for a child.
			if (g != null) g.dontDestroy = true;
		}

		public static T Instantiate<T>(T original) where T : Object { return (T)World.Instantiate(original, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return World.Instantiate(original, t => { t.position = position; t.rotation = rotation; });
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject g in World.objects.ToArray())
				if (!g.destroyed && g.activeInHierarchy)
				{
					if (g is T t) return t;
					foreach (Component c in g.comps) if (c is T tc) return tc;
				}
			return null;
		}

		internal Object ShallowCopy() { Object o = (Object)MemberwiseClone(); o.id = ++nextId; o.destroyed = false; o.dying = false; return o; }
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go?.transform; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public bool CompareTag(string tag) { return go.tag == tag; }
		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public T[] GetComponents<T>() { return go.GetComponents<T>(); }
		public T GetComponentInChildren<T>(bool includeInactive = false) { return go.GetComponentInChildren<T>(includeInactive); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return go.GetComponentsInChildren<T>(includeInactive); }
		public void SendMessage(string methodName) { go.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { go.SendMessage(methodName, value); }

		// Called on a fresh clone made by Instantiate, after its fields were copied and re-pointed.
		internal virtual void Cloned() { }
	}

	public class Behaviour : Component
	{
		internal bool _enabled = true;
		public bool enabled
		{
			get { return _enabled; }
			set { if (_enabled == value) return; _enabled = value; EnabledChanged(); }
		}
		internal virtual void EnabledChanged() { }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started, enableCalled;

		internal override void EnabledChanged()
		{
			if (go == null || !go.Live || !awoken || !go.activeInHierarchy) return;
			if (_enabled && !enableCalled) { enableCalled = true; World.Call(this, "OnEnable"); }
			else if (!_enabled && enableCalled) { enableCalled = false; World.Call(this, "OnDisable"); }
		}

		public void Invoke(string methodName, float time) { World.invokes.Add(new World.Invocation { target = this, method = methodName, due = Time.time + time }); }
		public void CancelInvoke(string methodName) { World.invokes.RemoveAll(i => i.target == (object)this && i.method == methodName); }
	}
}
