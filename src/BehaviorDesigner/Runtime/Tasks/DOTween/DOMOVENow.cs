/*
 * Starts a DOTween move of the target's transform toward a position over a given time and stores
 * the returned tweener in a shared variable, so that other tasks can control it. The task returns
 * Success in the same update that creates the tween, without waiting for the move to finish.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;
using BehaviorDesigner.Runtime;
using DG.Tweening;

// (Fork modified) Allows you to store the DOTween as a shared variable
namespace BehaviorDesigner.Runtime.Tasks.DOTween
{
    [TaskDescription("Tween the GameObject's position.")]
    [TaskCategory("DOTween")]
    [TaskIcon("Assets/Behavior Designer/Third Party/DOTween/Editor/Icon.png")]
    [HelpURL("http://www.opsive.com/assets/Behavior Designer/documentation.php?id=114")]
    public class DOMOVENow : Action
    {
        [Tooltip("The GameObject to tween")]
        public SharedGameObject targetGameObject;
        [Tooltip("The target tween value")]
        public SharedVector3 to;
        [Tooltip("The time the tween takes to complete")]
        public SharedFloat time;
        [Tooltip("Should the tween smoothly snap all values to integters?")]
        public SharedBool snap;
        // (Fork Modified) Stores Tweens so they can be controlled like DoTweenPlayer
        [SharedRequired]
        [Tooltip("The stored tweener")]
        public SharedTweener storeTweener;

        public override void OnStart()
        {
        }

        public override TaskStatus OnUpdate()
        {
            var targetTransform = GetDefaultGameObject(targetGameObject.Value).transform;
            // Each run creates a new tween. Assigning it replaces whatever tweener was stored
            // before, but the assignment does not stop the old tween.
            storeTweener.Value = targetTransform.DOMove(to.Value, time.Value, snap.Value);
            return TaskStatus.Success;
        }

        public override void OnEnd()
        {
        }

        public override void OnReset()
        {
            to = Vector3.zero;
            time = 0;
            snap = false;
            // The field is marked SharedRequired, so it must be bound to a shared variable before
            // the task runs.
            storeTweener = null;
        }
    }
}
