// Stand-in for the Unity engine (UnityEngine): GameObject (components, activation, Find, SendMessage).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> comps = new List<Component>();
		internal bool activeSelfValue = true, asset, dontDestroy;
		string tagValue = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, new Transform()) { World.Register(this); }
		internal GameObject(string name, Transform t) { _name = name; t.go = this; comps.Add(t); }

		public Transform transform { get { return (Transform)comps[0]; } }
		public GameObject gameObject { get { return this; } }
		public string tag { get { return tagValue; } set { tagValue = value; } }
		public int layer { get; set; }
		public bool activeSelf { get { return activeSelfValue; } }
		public bool activeInHierarchy
		{
			get { Transform p = transform.parentValue; return activeSelfValue && (p == null || p.go.activeInHierarchy); }
		}
		internal bool Live { get { return !destroyed && !asset; } }

		public void SetActive(bool value)
		{
			if (activeSelfValue == value) return;
			bool was = activeInHierarchy;
			activeSelfValue = value;
			if (Live && was != activeInHierarchy) { if (value) World.Activate(this); else World.Deactivate(this); }
		}

		public T GetComponent<T>()
		{
			foreach (Component c in comps) if (c is T t) return t;
			return default(T);
		}
		public Component GetComponent(Type type)
		{
			foreach (Component c in comps) if (type.IsInstanceOfType(c)) return c;
			return null;
		}
		public T[] GetComponents<T>()
		{
			List<T> r = new List<T>();
			foreach (Component c in comps) if (c is T t) r.Add(t);
			return r.ToArray();
		}
		public T GetComponentInChildren<T>(bool includeInactive = false)
		{
			T[] all = GetComponentsInChildren<T>(includeInactive);
			return all.Length > 0 ? all[0] : default(T);
		}
		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			List<T> r = new List<T>();
			Collect(this, includeInactive, r);
			return r.ToArray();
		}
		static void Collect<T>(GameObject g, bool includeInactive, List<T> r)
		{
			if (!includeInactive && !g.activeInHierarchy) return;
			foreach (Component c in g.comps) if (c is T t) r.Add(t);
			foreach (Transform child in g.transform.children) Collect(child.go, includeInactive, r);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			if (type == typeof(Transform)) return null;
			if (type == typeof(RectTransform)) { UseRectTransform(); return transform; }
			Component c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			if (type.Namespace == "UnityEngine.UI" || c is Canvas) UseRectTransform();
			comps.Add(c);
			if (!Live) return c;
			if (c is MonoBehaviour mb)
			{
				World.behaviours.Add(mb);
				if (activeInHierarchy) World.Wake(mb);
			}
			return c;
		}

		// A UI object's Transform is a RectTransform: swap it in, keeping pose, parent and children.
		internal void UseRectTransform()
		{
			Transform old = transform;
			if (old is RectTransform) return;
			RectTransform rt = new RectTransform();
			rt.go = this;
			rt.lp = old.lp; rt.lr = old.lr; rt.ls = old.ls;
			rt.parentValue = old.parentValue;
			if (old.parentValue != null) old.parentValue.children[old.parentValue.children.IndexOf(old)] = rt;
			rt.children.AddRange(old.children);
			foreach (Transform ch in rt.children) ch.parentValue = rt;
			comps[0] = rt;
			old.destroyed = true;
		}

		public static GameObject Find(string name)
		{
			if (name.Contains("/"))
			{
				string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
				foreach (GameObject g in World.objects.ToArray())
					if (g.transform.parentValue == null && g._name == parts[0] && g.activeInHierarchy)
					{
						Transform t = g.transform.Find(parts[1]);
						if (t != null && t.go.activeInHierarchy) return t.go;
					}
				return null;
			}
			foreach (GameObject g in World.objects.ToArray())
				if (g._name == name && !g.destroyed && g.activeInHierarchy) return g;
			return null;
		}
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return World.objects.FindAll(g => g.tagValue == tag && !g.destroyed && g.activeInHierarchy).ToArray();
		}

		public void SendMessage(string methodName) { Send(methodName, null, false, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { Send(methodName, value, true, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { Send(methodName, value, true, options); }

		void Send(string methodName, object value, bool hasValue, SendMessageOptions options)
		{
			bool received = false;
			foreach (Component c in comps.ToArray())
			{
				if (!(c is MonoBehaviour) || c.destroyed) continue;
				MethodInfo zero = null, one = null;
				for (Type t = c.GetType(); t != typeof(MonoBehaviour) && (zero == null || one == null); t = t.BaseType)
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (m.Name != methodName) continue;
						ParameterInfo[] ps = m.GetParameters();
						if (ps.Length == 0 && zero == null) zero = m;
						else if (ps.Length == 1 && one == null && (value == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(value))) one = m;
					}
				MethodInfo chosen = hasValue && one != null ? one : zero;
				if (chosen == null) continue;
				received = true;
				World.Run(c, chosen, chosen.GetParameters().Length == 1 ? new[] { value } : null);
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
	}
}
