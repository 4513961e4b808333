/*
 * Conditional task that succeeds when the Transform in foundObject is strictly closer than
 * magnitude to the agent's position plus offset, and optionally also requires line of sight.
 * OnStart squares the distance once so that each OnUpdate compares squared lengths and needs no
 * square root. Because of this, a change to magnitude while the task runs only takes effect at the
 * next start.
 */
using UnityEngine;

namespace BehaviorDesigner.Runtime.Tasks.Movement
{
    [TaskDescription("Check to see if the any object specified by the object list or tag is within the distance specified of the current agent.")]
    [TaskCategory("Movement")]
    [TaskIcon("Assets/Behavior Designer Movement/Editor/Icons/{SkinColor}WithinDistanceIcon.png")]
    [HelpURL("http://www.opsive.com/assets/BehaviorDesigner/Movement/documentation.php?id=18")]
    public class WithInDistanceWithTarget : Conditional
    {
        [Tooltip("Should the 2D version be used?")]
        public bool usePhysics2D;
        [Tooltip("The distance that the object needs to be within")]
        public SharedFloat magnitude;
        [Tooltip("If true, the object must be within line of sight to be within distance. For example, if this option is enabled then an object behind a wall will not be within distance even though it may be physically close to the other object")]
        public SharedBool lineOfSight;
        [Tooltip("The offset relative to the pivot position")]
        public SharedVector3 offset;
        [Tooltip("The object variable that will be set when a object is found what the object is")]
        public SharedTransform foundObject;
        
        /// <summary>
        /// Cached square of magnitude. Before OnStart runs it holds 0, so the strict comparison in
        /// OnUpdate never passes.
        /// </summary>
        private float sqrMagnitude;

        public override void OnAwake()
        {
        }

        public override void OnStart()
        {
            // For example, a magnitude of 3 gives 9. A negative magnitude squares to a positive
            // value, so -3 behaves like 3.
            sqrMagnitude = magnitude.Value * magnitude.Value;
        }

        /// <summary>
        /// Check to see if the target is within the distance of the current object.
        /// </summary>
        /// <returns>Success if the target is within distance (and in sight, if required).</returns>
        public override TaskStatus OnUpdate()
        {
            // With either end missing there is no distance to measure, so the task fails instead
            // of throwing.
            if (transform == null || foundObject.Value == null) {
                return TaskStatus.Failure;
            }

            // The offset is added in world axes and is not rotated by the agent's orientation.
            Vector3 direction = (foundObject.Value.position - (transform.position + offset.Value));
            // The comparison is strict. With magnitude 3 and a target exactly 3 units away, 9 < 9
            // is false and the task fails.
            if (Vector3.SqrMagnitude(direction) < sqrMagnitude) {
                if (lineOfSight.Value) {
                    // A target that is in range but has its sight blocked falls through to
                    // Failure.
                    if (MovementUtility.LineOfSight(transform, offset.Value, foundObject.Value, usePhysics2D, -1)) {
                        return TaskStatus.Success;
                    }
                } else {
                    return TaskStatus.Success;
                }
            }
            return TaskStatus.Failure;
        }

        public override void OnDrawGizmos()
        {
        }
    }
}
