/*
 * Writes the number of pools registered in PoolManager.Pools into poolsCount, failing only when
 * that shared variable is null.
 */
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

namespace BehaviorDesigner.Runtime.Tasks.PoolManager
{
    [TaskDescription("Get the number of SpawnPools in the pool.")]
    [TaskCategory("PoolManager")]
    [TaskIcon("PoolManagerIcon.png")]
    [HelpURL("http://www.opsive.com/assets/BehaviorDesigner/documentation.php?id=158")]
    public class GetPoolsCount : Action
    {
        [Tooltip("The number of SpawnPools in the pool")]
        [RequiredField]
        public SharedInt poolsCount;

        public override TaskStatus OnUpdate()
        {
            if (poolsCount == null) {
                return TaskStatus.Failure;
            }
            // A snapshot taken at this tick; later pool creation or destruction is not reflected
            // until the task runs again.
            poolsCount.Value = PathologicalGames.PoolManager.Pools.Count;
            return TaskStatus.Success;
        }
        
        public override void OnReset()
        {
            // Assigns a SharedInt holding 0 through the int conversion.
            poolsCount = 0;
        }
    }
}
