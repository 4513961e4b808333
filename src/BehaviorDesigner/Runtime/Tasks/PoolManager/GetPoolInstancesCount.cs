/*
 * Looks up a SpawnPool by name and copies its Count into instancesCount, succeeding only when the
 * name is non-empty, the shared variable exists and the pool is registered.
 */
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

namespace BehaviorDesigner.Runtime.Tasks.PoolManager
{
    [TaskDescription("Get the number of spawned instances in the pool.")]
    [TaskCategory("PoolManager")]
    [TaskIcon("PoolManagerIcon.png")]
    [HelpURL("http://www.opsive.com/assets/BehaviorDesigner/documentation.php?id=158")]
    public class GetPoolInstancesCount : Action
    {
        [Tooltip("The name of the pool")]
        public SharedString poolName;
        [Tooltip("The number of spawned instances in the pool")]
        [RequiredField]
        public SharedInt instancesCount;

        public override TaskStatus OnUpdate()
        {
            if (string.IsNullOrEmpty(poolName.Value)) {
                return TaskStatus.Failure;
            }

            // Checked after the name, so an empty name fails first; either way instancesCount
            // stays unchanged.
            if (instancesCount == null) {
                return TaskStatus.Failure;
            }

            PathologicalGames.SpawnPool spawnPool = null;
            var poolExists = PathologicalGames.PoolManager.Pools.TryGetValue(poolName.Value, out spawnPool);
            if (!poolExists) {
                return TaskStatus.Failure;
            }
            // Read only at this tick; later spawns or despawns show up only when the task runs
            // again.
            instancesCount.Value = spawnPool.Count;
            return TaskStatus.Success;
        }

        /// <summary>
        /// Only the name is reset.
        /// </summary>
        public override void OnReset()
        {
            poolName = string.Empty;
        }
    }
}
