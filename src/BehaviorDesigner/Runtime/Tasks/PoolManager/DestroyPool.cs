/*
 * Destroys the named SpawnPool through PoolManager.Pools.Destroy, failing on an empty name and
 * otherwise succeeding or failing by the boolean Destroy returns.
 */
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

namespace BehaviorDesigner.Runtime.Tasks.PoolManager
{
    [TaskDescription("Destroys a SpawnPool in PoolManager.Pools including all instances and references as well as the GameObject.")]
    [TaskCategory("PoolManager")]
    [TaskIcon("PoolManagerIcon.png")]
    [HelpURL("http://www.opsive.com/assets/BehaviorDesigner/documentation.php?id=158")]
    public class DestroyPool : Action
    {
        [Tooltip("The name of the pool")]
        public SharedString poolName;

        public override TaskStatus OnUpdate()
        {
            if (string.IsNullOrEmpty(poolName.Value)) {
                return TaskStatus.Failure;
            }

            var poolExists = PathologicalGames.PoolManager.Pools.Destroy(poolName.Value);
            return poolExists ? TaskStatus.Success : TaskStatus.Failure;
        }

        /// <summary>
        /// Resetting blanks the name, so the task fails until a new name is set.
        /// </summary>
        public override void OnReset()
        {
            poolName = string.Empty;
        }
    }
}
