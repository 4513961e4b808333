// Stand-in for the Unity engine (UnityEngine): the scene registry, the lifecycle, Instantiate and Destroy behind the public API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class World
	{
		internal class Invocation { public MonoBehaviour target; public string method; public float due; }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static bool inFrame;
		internal static string sceneAtStart, sceneAtEnd;

		internal static void Register(GameObject g)
		{
			objects.Add(g);
			foreach (Component c in g.comps) if (c is MonoBehaviour mb) behaviours.Add(mb);
		}
		internal static void Unregister(GameObject g)
		{
			objects.Remove(g);
			foreach (Component c in g.comps) if (c is MonoBehaviour mb) behaviours.Remove(mb);
		}

		internal static IEnumerable<GameObject> Tree(GameObject g)
		{
			yield return g;
			foreach (Transform c in g.transform.children.ToArray())
				foreach (GameObject d in Tree(c.go)) yield return d;
		}

		// ---- lifecycle ----
		static MethodInfo Find(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out MethodInfo m)) return m;
			for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			methods[(type, name)] = m;
			return m;
		}
		internal static bool Call(MonoBehaviour mb, string name)
		{
			MethodInfo m = Find(mb.GetType(), name);
			if (m == null) return false;
			Run(mb, m, null);
			return true;
		}
		internal static void Run(object target, MethodInfo m, object[] args)
		{
			try { m.Invoke(target, args); }
			catch (TargetInvocationException e) { Console.WriteLine("Exception: " + e.InnerException); }
		}

		internal static void Wake(MonoBehaviour mb)
		{
			if (!mb.awoken) { mb.awoken = true; Call(mb, "Awake"); }
			if (mb._enabled && !mb.enableCalled && !mb.destroyed && mb.go.activeInHierarchy) { mb.enableCalled = true; Call(mb, "OnEnable"); }
		}
		// g has just become active in the hierarchy.
		internal static void Activate(GameObject g)
		{
			if (!g.activeInHierarchy || !g.Live) return;
			foreach (Component c in g.comps.ToArray()) if (c is MonoBehaviour mb && !mb.destroyed) Wake(mb);
			foreach (Transform ch in g.transform.children.ToArray()) Activate(ch.go);
		}
		// g has just become inactive in the hierarchy.
		internal static void Deactivate(GameObject g)
		{
			foreach (Component c in g.comps.ToArray())
				if (c is MonoBehaviour mb && mb.enableCalled) { mb.enableCalled = false; Call(mb, "OnDisable"); }
			foreach (Transform ch in g.transform.children.ToArray()) if (ch.go.activeSelfValue) Deactivate(ch.go);
		}

		// ---- destruction ----
		internal static void QueueDestroy(Object obj)
		{
			if (!obj) return;
			destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time));
		}
		internal static void DestroyNow(Object obj)
		{
			if (!obj || obj.dying) return;
			obj.dying = true;
			if (obj is GameObject g)
			{
				List<GameObject> tree = new List<GameObject>(Tree(g));
				foreach (GameObject d in tree) { d.dying = true; foreach (Component c in d.comps) c.dying = true; }
				foreach (GameObject d in tree)
					foreach (Component c in d.comps.ToArray())
						if (c is MonoBehaviour mb && mb.enableCalled) { mb.enableCalled = false; Call(mb, "OnDisable"); }
				foreach (GameObject d in tree)
					foreach (Component c in d.comps.ToArray())
						if (c is MonoBehaviour mb && mb.awoken) Call(mb, "OnDestroy");
				g.transform.parentValue?.children.Remove(g.transform);
				g.transform.parentValue = null;
				foreach (GameObject d in tree)
				{
					Unregister(d);
					d.destroyed = true;
					foreach (Component c in d.comps) c.destroyed = true;
				}
			}
			else if (obj is Transform)
				Debug.LogError("Destroying the transform component is not permitted.");
			else if (obj is Component c)
			{
				if (c is MonoBehaviour mb)
				{
					if (mb.enableCalled) { mb.enableCalled = false; Call(mb, "OnDisable"); }
					if (mb.awoken) Call(mb, "OnDestroy");
					behaviours.Remove(mb);
				}
				c.go?.comps.Remove(c);
				c.destroyed = true;
			}
			else obj.destroyed = true;
		}
		static void DestroyDue()
		{
			while (true)
			{
				int i = destroyQueue.FindIndex(p => p.Value <= Time.time);
				if (i < 0) break;
				Object o = destroyQueue[i].Key;
				destroyQueue.RemoveAt(i);
				DestroyNow(o);
			}
		}

		// ---- Instantiate ----
		internal static Object Instantiate(Object original, Action<Transform> place)
		{
			if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? (original as Component)?.go;
			if (source == null)
			{
				// This copy shares every reference-type field with the original, whereas Unity
				// clones such an object from its serialized data.
				Object copy = original.ShallowCopy();
				copy._name = original._name + "(Clone)";
				return copy;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject root = CloneTree(source, map);
			foreach (KeyValuePair<Object, Object> p in map)
				if (p.Value is Component c && !(c is Transform)) { Repoint(c, map); c.Cloned(); }
			foreach (GameObject g in Tree(root)) Register(g);
			root._name = source._name + "(Clone)";
			place?.Invoke(root.transform);
			Activate(root);
			return map[original];
		}
		static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
		{
			Transform st = source.transform;
			Transform ct = st is RectTransform sr ? new RectTransform { sizeDelta = sr.sizeDelta } : new Transform();
			ct.lp = st.lp; ct.lr = st.lr; ct.ls = st.ls;
			GameObject clone = new GameObject(source._name, ct) { tag = source.tag, layer = source.layer, activeSelfValue = source.activeSelfValue };
			map[source] = clone; map[st] = ct;
			foreach (Component c in source.comps)
			{
				if (c is Transform) continue;
				// Every field is copied here, private and unserialized ones too; Unity copies only
				// serialized fields and leaves the rest as a new instance has them.
				Component cc = (Component)c.ShallowCopy();
				cc.go = clone;
				if (cc is MonoBehaviour mb) { mb.awoken = false; mb.started = false; mb.enableCalled = false; }
				clone.comps.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in st.children)
			{
				GameObject cchild = CloneTree(child.go, map);
				cchild.transform.parentValue = ct;
				ct.children.Add(cchild.transform);
			}
			return clone;
		}
		static void Repoint(Component c, Dictionary<Object, Object> map)
		{
			for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.FieldType.IsValueType) continue;
					object v = f.GetValue(c);
					if (v != null) f.SetValue(c, Map(v, map));
				}
		}
		static object Map(object v, Dictionary<Object, Object> map)
		{
			if (v is Object o) return map.TryGetValue(o, out Object m) ? m : o;
			if (v is Events.UnityEventBase e) return e.Copy();
			if (v is Array a)
			{
				Array na = (Array)a.Clone();
				if (!a.GetType().GetElementType().IsValueType)
					for (int i = 0; i < na.Length; i++) if (na.GetValue(i) is Object eo && map.TryGetValue(eo, out Object em)) na.SetValue(em, i);
				return na;
			}
			Type t = v.GetType();
			if (t.IsGenericType)
			{
				Type g = t.GetGenericTypeDefinition();
				if (g == typeof(List<>))
				{
					IList nl = (IList)Activator.CreateInstance(t, v);
					for (int i = 0; i < nl.Count; i++) if (nl[i] is Object eo && map.TryGetValue(eo, out Object em)) nl[i] = em;
					return nl;
				}
				if (g == typeof(Dictionary<,>) || g == typeof(HashSet<>)) return Activator.CreateInstance(t, v);
			}
			return v;
		}

		// ---- scenes ----
		internal static void LoadScene(string name)
		{
			foreach (GameObject g in objects.ToArray())
			{
				if (g.destroyed || g.transform.parentValue != null) continue;
				if (!g.dontDestroy) DestroyNow(g);
			}
			Application.loadedLevelName = name;
			SceneManagement.SceneManager.Loaded(name);
		}

		// ---- the frame ----
		internal static void Step(float seconds)
		{
			Time.Advance(seconds);
			Input.NextFrame();
			inFrame = true;
			try
			{
				if (sceneAtStart != null) { string s = sceneAtStart; sceneAtStart = null; LoadScene(s); }
				foreach (MonoBehaviour mb in behaviours.ToArray())
					if (!mb.destroyed && mb.enableCalled && !mb.started) { mb.started = true; Call(mb, "Start"); }
				// FixedUpdate runs exactly once per Step, whatever the step length; Unity runs it
				// zero or more times a frame to keep pace with its fixed timestep.
				Tick("FixedUpdate");
				Tick("Update");
				List<Invocation> due = invokes.FindAll(i => i.due <= Time.time);
				due.Sort((a, b) => a.due.CompareTo(b.due));
				foreach (Invocation i in due)
				{
					if (!invokes.Remove(i) || !i.target) continue;
					if (!Call(i.target, i.method)) Debug.LogError("Trying to Invoke method: " + i.target.GetType().Name + "." + i.method + " couldn't be called.");
				}
				invokes.RemoveAll(i => !i.target);
				Tick("LateUpdate");
				DestroyDue();
				if (sceneAtEnd != null) { string s = sceneAtEnd; sceneAtEnd = null; LoadScene(s); }
			}
			finally { inFrame = false; }
		}
		static void Tick(string name)
		{
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (!mb.destroyed && mb.enableCalled && mb.started) Call(mb, name);
		}
	}
}
