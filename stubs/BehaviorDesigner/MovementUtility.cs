// Stand-in for Behavior Designer Movement's MovementUtility (BehaviorDesigner.Runtime.Tasks.Movement): nothing blocks a line of sight, since physics hits nothing.
using UnityEngine;

namespace BehaviorDesigner.Runtime.Tasks.Movement
{
	public static class MovementUtility
	{
		// The target when there is one: no collider can stand between the two.
		public static Transform LineOfSight(Transform transform, Vector3 positionOffset, Transform targetObject, bool usePhysics2D, int layerMask)
		{
			return targetObject != null ? targetObject : null;
		}
	}
}
