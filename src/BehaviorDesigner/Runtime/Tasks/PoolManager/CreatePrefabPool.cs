/*
 * Action that adds a PrefabPool for one prefab to a SpawnPool that already exists, for example one
 * registered by CreatePool. It first checks the name, then finds the pool, then checks the prefab.
 * It then builds a PrefabPool from the prefab's transform and refuses it if the pool already knows
 * that prefab. Finally it copies the preload, limit and cull settings and calls CreatePrefabPool
 * inside a try block.
 */
using System;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Tasks.PoolManager
{
    using PathologicalGames;

    [TaskDescription("Creates a new PrefabPool in this pool and instances the specified number of instances.")]
    [TaskCategory("PoolManager")]
    [TaskIcon("PoolManagerIcon.png")]
    [HelpURL("http://www.opsive.com/assets/BehaviorDesigner/documentation.php?id=158")]
    public class CreatePrefabPool : Action
    {
        [Tooltip("The name of the pool. The word 'Pool' will be added to this name")]
        public SharedString poolName;
        [Tooltip("Prefab to preload")]
        public SharedGameObject prefab;
        [Tooltip("The number of instances to preload")]
        public SharedInt preloadAmount;
        [Tooltip("Limits the number of instances allowed in the game. A value of true means when 'Limit Amount' is hit, no more instances will be created. Subsequent calls to SpawnPool.Spawn() will be ignored and return null")]
        public SharedBool limitInstances;
        [Tooltip("This is the max number of instances allowed if 'limitInstances' is true")]
        public SharedInt limitAmount;
        [Tooltip("Enable to activate the culling feature for this pool")]
        public SharedBool cullDespawned;
        [Tooltip("The number of total (spawned + despawned) instances to keep")]
        public SharedInt cullAbove;
        [Tooltip("The amount of time, in seconds, to wait before culling")]
        public SharedInt cullDelay;

        public override TaskStatus OnUpdate()
        {
            if (string.IsNullOrEmpty(poolName.Value)) {
                return TaskStatus.Failure;
            }

            SpawnPool pool = null;
            // Unlike CreatePool, this task never creates the pool. A missing pool is simply a
            // failure.
            if (!PoolManager.Pools.TryGetValue(poolName.Value, out pool)) {
                return TaskStatus.Failure;
            }

            if (prefab == null || prefab.Value == null) {
                return TaskStatus.Failure;
            }
            var prefabPool = new PrefabPool(prefab.Value.transform);
            // The duplicate check uses prefabPool.prefab, which was built from the prefab's
            // transform. A second run with the same prefab fails.
            if (pool.GetPrefab(prefabPool.prefab) != null) {
                return TaskStatus.Failure;
            }
            
            // The preload amount is always copied, while the two groups below are copied only when
            // enabled.
            prefabPool.preloadAmount = preloadAmount.Value;
            // When limitInstances is false, limitAmount is ignored and the PrefabPool keeps its
            // own limit values. For example, false with limitAmount 20 applies nothing.
            if (limitInstances.Value) {
                prefabPool.limitInstances = limitInstances.Value;
                prefabPool.limitAmount = limitAmount.Value;
            }
            
            // Culling follows the same rule: cullAbove and cullDelay are applied only when
            // cullDespawned is true.
            if (cullDespawned.Value) {
                prefabPool.cullDespawned = cullDespawned.Value;
                prefabPool.cullAbove = cullAbove.Value;
                prefabPool.cullDelay = cullDelay.Value;
            }

            // Any exception from creating or preloading is logged and turned into a failure.
            try {
                pool.CreatePrefabPool(prefabPool);
            } catch (Exception e) {
                Debug.LogError(e);
                return TaskStatus.Failure;
            }

            return TaskStatus.Success;
        }

        /// <summary>
        /// The reset defaults are preload 5, limit 20, cull above 10 and cull delay 1. The limit
        /// and cull values only matter once their flags are enabled.
        /// </summary>
        public override void OnReset()
        {
            poolName = string.Empty;
            prefab = null;
            preloadAmount = 5;
            limitInstances = false;
            limitAmount = 20;
            cullDespawned = false;
            cullAbove = 10;
            cullDelay = 1;
        }
    }
}
