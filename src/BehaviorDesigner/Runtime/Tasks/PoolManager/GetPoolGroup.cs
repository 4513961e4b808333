/*
 * Looks up a SpawnPool by name and writes the GameObject of its group transform into poolGroup.
 */
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

namespace BehaviorDesigner.Runtime.Tasks.PoolManager
{
    [TaskDescription("Gets the specified SpawnPool group.")]
    [TaskCategory("PoolManager")]
    [TaskIcon("PoolManagerIcon.png")]
    [HelpURL("http://www.opsive.com/assets/BehaviorDesigner/documentation.php?id=158")]
    public class GetPoolGroup : Action
    {
        [Tooltip("The name of the pool")]
        public SharedString poolName;
        [Tooltip("The group of the pool")]
        [RequiredField]
        public SharedGameObject poolGroup;

        public override TaskStatus OnUpdate()
        {
            // Fails without writing when the name is empty, the shared variable is null, or no
            // pool has that name; poolGroup keeps its old value then.
            if (string.IsNullOrEmpty(poolName.Value)) {
                return TaskStatus.Failure;
            }

            if (poolGroup == null) {
                return TaskStatus.Failure;
            }

            PathologicalGames.SpawnPool spawnPool = null;
            var poolExists = PathologicalGames.PoolManager.Pools.TryGetValue(poolName.Value, out spawnPool);
            if (!poolExists) {
                return TaskStatus.Failure;
            }
            // spawnPool is the instance TryGetValue filled, so no second lookup is needed.
            poolGroup.Value = spawnPool.group.gameObject;
            return TaskStatus.Success;
        }

        /// <summary>
        /// Only the name is reset; poolGroup keeps its reference.
        /// </summary>
        public override void OnReset()
        {
            poolName = string.Empty;
        }
    }
}
