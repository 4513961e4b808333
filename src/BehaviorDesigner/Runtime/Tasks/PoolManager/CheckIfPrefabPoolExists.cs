/*
 * Conditional task that succeeds only when a pool with the given name is registered in
 * PoolManager.Pools and that pool's GetPrefab returns a non-null result for the prefab. An empty
 * name or an unknown pool fails before any prefab lookup.
 */
using UnityEngine;

namespace BehaviorDesigner.Runtime.Tasks.PoolManager
{
    using PathologicalGames;

    [TaskCategory("PoolManager")]
    [TaskIcon("PoolManagerIcon.png")]
    [TaskDescription("Returns success if the prefab already exists within the pool.")]
    [HelpURL("http://www.opsive.com/assets/BehaviorDesigner/documentation.php?id=158")]
    public class CheckIfPrefabPoolExists : Conditional
    {
        [Tooltip("The name of the pool")]
        public SharedString poolName;
        [Tooltip("The prefab to check")]
        public SharedGameObject prefab;

        // return SUCCESS if pool contains the prefab
        public override TaskStatus OnUpdate()
        {
            if (string.IsNullOrEmpty(poolName.Value)) {
                return TaskStatus.Failure;
            }

            SpawnPool pool = null;
            if (!PoolManager.Pools.TryGetValue(poolName.Value, out pool)) {
                return TaskStatus.Failure;
            }
            
            return pool.GetPrefab(prefab.Value) != null ? TaskStatus.Success : TaskStatus.Failure;
        }

        /// <summary>
        /// Assigning string.Empty and null to the shared variables relies on SharedString's
        /// conversion from string and replaces the variable references themselves.
        /// </summary>
        public override void OnReset()
        {
            poolName = string.Empty;
            prefab = null;
        }
    }
}
