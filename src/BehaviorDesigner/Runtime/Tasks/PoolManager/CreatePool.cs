/*
 * Action that registers a new SpawnPool under poolName through PoolManager.Pools.Create, copies
 * the logMessages and dontDestroyOnLoad flags onto it, and hands it back through createdPool. An
 * empty name or a name that is already registered fails instead of replacing the existing pool.
 * Running it twice with the same name therefore succeeds only the first time.
 */
using UnityEngine;

namespace BehaviorDesigner.Runtime.Tasks.PoolManager
{
    using PathologicalGames;

    [TaskDescription("Creates a new GameObject with a SpawnPool Component which registers itself with the PoolManager.Pools dictionary.")]
    [TaskCategory("PoolManager")]
    [TaskIcon("PoolManagerIcon.png")]
    [HelpURL("http://www.opsive.com/assets/BehaviorDesigner/documentation.php?id=158")]
    public class CreatePool : Action
    {
        [Tooltip("The name of the pool. The word 'Pool' will be added to this name")]
        public SharedString poolName;
        [Tooltip("Survive when loading a new scene if true")]
        public SharedBool dontDestroyOnLoad;
        [Tooltip("Log pool activity if true")]
        public SharedBool logMessages;
        [Tooltip("The pool created")]
        public SharedObject createdPool;

        public override TaskStatus OnUpdate()
        {
            if (string.IsNullOrEmpty(poolName.Value)) {
                return TaskStatus.Failure;
            }

            SpawnPool pool = null;
            // The lookup only serves as a guard here. A hit means the name is taken.
            var result = PoolManager.Pools.TryGetValue(poolName.Value, out pool);
            if (result) {
                return TaskStatus.Failure;
            }

            pool = PoolManager.Pools.Create(poolName.Value);
            // The settings are applied to the pool after Create returns it.
            pool.logMessages = logMessages.Value;
            pool.dontDestroyOnLoad = dontDestroyOnLoad.Value;

            // createdPool is optional. When it is null, the pool is still created and the task
            // still reports Success.
            if (createdPool != null) {
                createdPool.Value = pool;
            }

            return TaskStatus.Success;
        }

        public override void OnReset()
        {
            poolName = string.Empty;
            dontDestroyOnLoad = false;
            logMessages = false;
            createdPool = null;
        }
    }
}
