/*
 * Moves a GameObject's Transform by a per-second translation scaled by frame time, along its own
 * or the world axes, and returns Success each update. OnStart resolves the target, falling back to
 * the task's own GameObject through GetDefaultGameObject, and caches its Transform.
 */
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

namespace BehaviorDesigner.Runtime.Tasks.Basic.UnityTransform
{
    [TaskDescription("Moves the transform in the direction and distance of translation. Returns Success.")]
    [TaskCategory("Basic/Transform")]
    public class TranslateWithTime : Action
    {
        [Tooltip("The GameObject that the task operates on. If null the task GameObject is used.")]
        public SharedGameObject targetGameObject;
        [Tooltip("Move direction and distance")]
        public SharedVector3 translation;

        private Transform targetTransform;
        private GameObject prevGameObject;

        [Tooltip("Specifies which axis the rotation is relative to")]
        public Space relativeTo = Space.Self;

        public override void OnStart()
        {
            GameObject currentGameObject = GetDefaultGameObject(targetGameObject.Value);
            // The lookup runs only when the resolved GameObject differs from the last one, so
            // repeated starts on the same object reuse the cached Transform.
            if (currentGameObject != prevGameObject)
            {
                targetTransform = currentGameObject.GetComponent<Transform>();
                prevGameObject = currentGameObject;
            }
        }

        public override TaskStatus OnUpdate()
        {
            if (targetTransform == null)
            {
                Debug.LogWarning("Transform is null");
                return TaskStatus.Failure;
            }

            // Example: translation (0, 0, 4) at a deltaTime of 0.25 moves the Transform 1 unit
            // along Z this frame.
            targetTransform.Translate(translation.Value * Time.deltaTime, relativeTo);
            return TaskStatus.Success;
        }

        public override void OnReset()
        {
            targetGameObject = null;
            translation = Vector3.zero;
            relativeTo = Space.Self;
        }
    }
}
