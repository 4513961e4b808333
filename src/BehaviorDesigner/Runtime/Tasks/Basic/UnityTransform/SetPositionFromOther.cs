/*
 * Copies the world position of the other Transform onto the target Transform on each update and
 * returns Success, so the move repeats every tick the task runs. OnStart and OnReset do nothing,
 * and both shared transforms must hold values before the task runs.
 */
using UnityEngine;
using UnityEngine.UI;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

namespace BehaviorDesigner.Runtime.Tasks.Basic.UnityTransform
{
    [TaskCategory("Basic/Transform")]
    [TaskDescription("Sets the position of the Transform. Returns Success.")]
    public class SetPositionFromOther : Action
    {
        [Tooltip("The GameObject that the task operates on. If null the task GameObject is used.")]
        public SharedTransform targetTransFrom;
        [Tooltip("The position of the Transform")]
        public SharedTransform other;

        public override void OnStart()
        {
           
        }

        public override TaskStatus OnUpdate()
        {
            targetTransFrom.Value.position = other.Value.position;
            return TaskStatus.Success;
        }

        public override void OnReset()
        {
           
        }
    }
}
