/*
 * Observers are kept per name in one dictionary on a default center made on first use.
 * PostNotification looks up the name, drops destroyed observers and builds one Notification. Send
 * then finds the handler by reflection on each observer's type and its base types.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// Posts named notifications to the components that observe that name. An observer's method of the
/// same name is called with the Notification, or with nothing when it takes no parameter.
/// </summary>
public class NotificationCenter
{
	private static NotificationCenter defaultCenter;
	private Dictionary<string, List<Component>> observers = new Dictionary<string, List<Component>> ();

	public static NotificationCenter DefaultCenter {
		get {
			if (defaultCenter == null) {
				defaultCenter = new NotificationCenter ();
			}
			return defaultCenter;
		}
	}

	public void AddObserver (Component observer, string name)
	{
		if (!observers.ContainsKey (name)) {
			observers [name] = new List<Component> ();
		}
		// Adding the same component twice under one name keeps a single entry.
		if (!observers [name].Contains (observer)) {
			observers [name].Add (observer);
		}
	}

	public void PostNotification (Component aSender, string aName)
	{
		PostNotification (aSender, aName, null);
	}

	public void PostNotification (Component aSender, string aName, object aData)
	{
		List<Component> list;
		// A name that was never observed posts nothing and logs nothing.
		if (!observers.TryGetValue (aName, out list)) {
			return;
		}
		// Destroyed observers are dropped; the copy lets an observer post or observe in turn.
		list.RemoveAll (o => o == null);
		Notification note = new Notification (aSender, aName, aData);
		foreach (Component observer in list.ToArray ()) {
			if (observer != null) {
				Send (observer, note);
			}
		}
	}

	void Send (Component observer, Notification note)
	{
		// Walking up the base types finds private handlers declared on a base class. The first
		// method that fits, from the most derived class, wins.
		for (Type type = observer.GetType (); type != null; type = type.BaseType) {
			foreach (MethodInfo method in type.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
				if (method.Name != note.name) {
					continue;
				}
				ParameterInfo[] parameters = method.GetParameters ();
				if (parameters.Length == 0) {
					// With DoNotWrapExceptions, a handler's exception reaches the poster as
					// itself, and the observers after it get nothing.
					method.Invoke (observer, BindingFlags.DoNotWrapExceptions, null, null, null);
					return;
				}
				// A parameter of type Notification or object fits. Any other parameter list skips
				// this method.
				if (parameters.Length == 1 && parameters [0].ParameterType.IsAssignableFrom (typeof(Notification))) {
					method.Invoke (observer, BindingFlags.DoNotWrapExceptions, null, new object[] { note }, null);
					return;
				}
			}
		}
		// The post still goes on to the remaining observers.
		Debug.LogError ("Notification " + note.name + " has no receiver on " + observer.name);
	}

	public class Notification
	{
		public Component sender;
		public string name;
		public object objectdata;

		public Notification (Component aSender, string aName, object aData)
		{
			sender = aSender;
			name = aName;
			objectdata = aData;
		}
	}
}
