/*
 * Action that hands a GameObject back to a named SpawnPool through Despawn, optionally reparenting
 * it under pool.group first and optionally with a delay. It checks the name, then the object, then
 * looks up the pool, and any of these failing returns Failure without touching the object. Success
 * means only that Despawn was called.
 */
using UnityEngine;

namespace BehaviorDesigner.Runtime.Tasks.PoolManager
{
    using PathologicalGames;

    [TaskCategory("PoolManager")]
    [TaskIcon("PoolManagerIcon.png")]
    [TaskDescription("If the passed GameObject is managed by the SpawnPool, it will be deactivated and made available to be spawned again.")]
    [HelpURL("http://www.opsive.com/assets/BehaviorDesigner/documentation.php?id=158")]
    public class Despawn : Action
    {
        [Tooltip("The name of the pool")]
        public SharedString poolName;
        [Tooltip("GameObject or prefab to despawn")]
        public SharedGameObject despawnGameObject;
        [Tooltip("Parent the instance back under its pool's group before calling Despawn()?")]
        public SharedBool reparent;
        [Tooltip("Despawn delay")]
        public SharedFloat delay;
        
        public override TaskStatus OnUpdate()
        {
            if (string.IsNullOrEmpty(poolName.Value)) {
                return TaskStatus.Failure;
            }

            if (despawnGameObject == null || despawnGameObject.Value == null) {
                return TaskStatus.Failure;
            }

            SpawnPool pool = null;
            if (!PoolManager.Pools.TryGetValue(poolName.Value, out pool)) {
                return TaskStatus.Failure;
            }

            // Reparenting happens before the Despawn call, even when the despawn itself is
            // delayed.
            if (reparent.Value) {
                despawnGameObject.Value.transform.parent = pool.group;
            }

            // Only a positive delay picks the delayed overload. For example, 0.5 is delayed, while
            // 0 or -1 despawns at once.
            if (delay.Value > 0) {
                pool.Despawn(despawnGameObject.Value.transform, delay.Value);
            } else {
                pool.Despawn(despawnGameObject.Value.transform);
            }
            return TaskStatus.Success;
        }

        /// <summary>
        /// Resets to an immediate despawn with no reparenting and no target.
        /// </summary>
        public override void OnReset()
        {
            poolName = string.Empty;
            despawnGameObject = null;
            reparent = false;
            delay = 0;
        }
    }
}
