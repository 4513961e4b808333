/*
 * Action that calls DestroyAll on PoolManager.Pools and always returns Success, with no inputs and
 * no checks.
 */
using UnityEngine;

namespace BehaviorDesigner.Runtime.Tasks.PoolManager
{
    using PathologicalGames;

    [TaskDescription("Destroys all SpawnPools in PoolManager.Pools including all instances and references as well as the GameObjects")]
    [TaskCategory("PoolManager")]
    [TaskIcon("PoolManagerIcon.png")]
    [HelpURL("http://www.opsive.com/assets/BehaviorDesigner/documentation.php?id=158")]
    public class DestroyAllPools : Action
    {
        public override TaskStatus OnUpdate()
        {
            PoolManager.Pools.DestroyAll();
            return TaskStatus.Success;
        }
    }
}
