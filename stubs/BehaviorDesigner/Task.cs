// Stand-in for Behavior Designer's tasks (BehaviorDesigner.Runtime.Tasks): TaskStatus, Task bound to a GameObject, Action, Conditional, BehaviorTreeReference; no tree runs them.
using UnityEngine;

namespace BehaviorDesigner.Runtime.Tasks
{
	public enum TaskStatus
	{
		Failure,
		Success,
		Running
	}

	public abstract class Task
	{
		protected GameObject gameObject;
		protected Transform transform;

		// Binds the task to its GameObject, as a tree does for the tasks it holds.
		public GameObject GameObject
		{
			get { return gameObject; }
			set
			{
				gameObject = value;
				transform = value != null ? value.transform : null;
			}
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		protected GameObject GetDefaultGameObject(GameObject go)
		{
			return go != null ? go : gameObject;
		}

		public virtual void OnAwake() { }

		public virtual void OnStart() { }

		public virtual TaskStatus OnUpdate()
		{
			return TaskStatus.Success;
		}

		public virtual void OnEnd() { }

		public virtual void OnReset() { }

		public virtual void OnDrawGizmos() { }
	}

	public abstract class Action : Task { }

	public abstract class Conditional : Task { }

	public class BehaviorTreeReference : Action { }
}
