// J32 Events: events to a list of trees, a notification from the task's transform, PeopleTreeEx's fields.
using System.Collections.Generic;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using BehaviorDesigner.Samples;
using UnityEngine;
using Xunit;

/// <summary>
/// Tests two kinds of event tasks and one tree type. SendEventToTrList sends "Attack" to a
/// three-entry transform list whose middle entry has no BehaviorTree, with zero to three arguments.
/// PostNotification delivers to a registered observer. Reflection checks PeopleTreeEx's attributes.
/// The constructor builds the fixtures, and Send makes a new task per call, so events pile up on
/// the shared trees.
/// </summary>
public class J32_EventsTests : GameTest
{
	class Listener : MonoBehaviour
	{
		public NotificationCenter.Notification note;
		/// <summary>
		/// Keeps the last notification received so the test can check its sender and payload
		/// afterwards.
		/// </summary>
		void Alarm(NotificationCenter.Notification n) { note = n; }
	}

	Transform me;
	BehaviorTree first, last;
	List<Transform> list;

	public J32_EventsTests()
	{
		me = Make("Me").transform;
		first = Make<BehaviorTree>("First");
		last = Make<BehaviorTree>("Last");
		list = new List<Transform> { first.transform, Make("NoTree").transform, last.transform };
	}

	/// <summary>
	/// Each call appends one event per tree, so the k-th call in a test lands at sentEvents[k].
	/// </summary>
	TaskStatus Send(SharedVariable a1, SharedVariable a2 = null, SharedVariable a3 = null)
	{
		var t = new SendEventToTrList { list = new SharedTransformList { Value = list }, eventName = "Attack", argument1 = a1, argument2 = a2, argument3 = a3 };
		t.GameObject = me.gameObject;
		t.OnStart();
		return t.OnUpdate();
	}

	[Fact]
	public void J32_Events()
	{
		SharedVariable[] args = { (SharedInt)1, (SharedString)"b", new SharedTransform { Value = me } };
		for (int n = 0; n <= 3; n++) {
			// For n = 2 the task gets SharedInt 1 and SharedString "b", and each tree must record
			// the plain values {1, "b"}: the first n of the expected array.
			Assert.Equal(TaskStatus.Success, Send(n > 0 ? args[0] : null, n > 1 ? args[1] : null, n > 2 ? args[2] : null));
			foreach (BehaviorTree tree in new[] { first, last }) {
				Assert.Equal("Attack", tree.sentEvents[n].name);
				Assert.Equal(new object[] { 1, "b", me }[..n], tree.sentEvents[n].args);
			}
		}

		var listener = me.gameObject.AddComponent<Listener>();
		NotificationCenter.DefaultCenter.AddObserver(listener, "Alarm");
		var post = new PostNotification { messName = "Alarm", sendObj = new SharedObject { Value = first } };
		post.GameObject = me.gameObject;
		post.OnStart();
		Assert.Equal(TaskStatus.Success, post.OnUpdate());
		// The sender is the transform of the task's own GameObject, not the object carried in
		// sendObj.
		Assert.Same(me, listener.note.sender);
		Assert.Same(first, listener.note.objectdata);

		// The external tree's Body and 战斗目标 come from the referencing tree.
		Assert.IsAssignableFrom<BehaviorTreeReference>(new PeopleTreeEx());
		foreach (string field in new[] { "Body", "战斗目标" })
			Assert.True(typeof(PeopleTreeEx).GetField(field).IsDefined(typeof(InheritedFieldAttribute), false));
	}

	// The first unset or None argument ends the list; the one-argument case logs every entry's name; an
	// empty list sends nothing.
	[Fact]
	public void UnsetArgumentsAndEmptyList()
	{
		// The unset second argument ends the list, so the 3 after it is dropped and only {1} is
		// sent. The log holds one line per list entry, NoTree included, joined here with spaces.
		string log = Output(() => Send((SharedInt)1, new SharedInt { IsShared = true }, (SharedInt)3));
		Assert.Equal("First NoTree Last", log.Replace("\n", " ").Trim());
		Assert.Equal(new object[] { 1 }, last.sentEvents[0].args);
		// An unset first argument yields no arguments at all, recorded at index 1 as the second
		// send.
		Send(new SharedInt { IsShared = true }, (SharedInt)2);
		Assert.Empty(last.sentEvents[1].args);
		// Every new task wraps this same list instance, so clearing it empties the target list.
		// Success is still returned, but the count stays 2.
		list.Clear();
		Assert.Equal(TaskStatus.Success, Send(null));
		Assert.Equal(2, last.sentEvents.Count);
	}
}
