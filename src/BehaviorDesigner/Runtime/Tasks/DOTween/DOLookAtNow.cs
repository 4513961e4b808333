/*
 * Starts a DOTween LookAt rotation on a chosen GameObject and returns Success on the same tick, so
 * the tree does not wait for the turn to finish. The tween runs on its own; the tweener is written
 * to storeTweener so later tasks can act on it. OnStart and OnEnd do nothing, and OnReset puts the
 * inspector fields back to their defaults.
 */
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using DG.Tweening;

namespace BehaviorDesigner.Runtime.Tasks.DOTween
{
    [TaskCategory("DOTween")]
    [TaskDescription("Tween the GameObject's LookAt position.")]
    [TaskIcon("Assets/Behavior Designer/Third Party/DOTween/Editor/Icon.png")]
    [HelpURL("http://www.opsive.com/assets/Behavior Designer/documentation.php?id=114")]
    public class DOLookAtNow : Action
    {
        [Tooltip("The GameObject to tween")]
        public SharedGameObject targetGameObject;
        [Tooltip("The target tween value")]
        public SharedVector3 to;
        [Tooltip("The time the tween takes to complete")]
        public SharedFloat time;
        [Tooltip("Are any of the axes constrained?")]
        public AxisConstraint axisConstraint;
        [Tooltip("The up direction")]
        public SharedVector3 up = Vector3.up;
        [Tooltip("The stored tweener")]
        [SharedRequired]
        public SharedTweener storeTweener;

        // default constructor
        public DOLookAtNow()
        {}

        // Called when the task is enabled
        public override void OnStart()
        {
       
         
        }

        // Called every frame while the task is running
        public override TaskStatus OnUpdate()
        {
            // GetDefaultGameObject falls back to the GameObject running this tree when
            // targetGameObject holds no value.
            var targetGO = GetDefaultGameObject(targetGameObject.Value);
            // Rotates the transform to face the world point to over time seconds; axisConstraint
            // can lock axes and up sets the up direction.
            storeTweener.Value = targetGO.transform.DOLookAt(to.Value, time.Value, axisConstraint, up.Value);
            return TaskStatus.Success;
        }


        // Called when the task ends
        public override void OnEnd()
        {
        }

        // Reset the public variables
        public override void OnReset()
        {
            to = Vector3.zero;
            time = 0;
            axisConstraint = AxisConstraint.None;
            up = Vector3.up;
            // storeTweener is marked SharedRequired, so after a reset it must be linked to a
            // shared variable again.
            storeTweener = null;
        }
    }
}
