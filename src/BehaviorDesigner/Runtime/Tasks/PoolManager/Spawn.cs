/*
 * Spawns a prefab from a named PathologicalGames pool at an optional anchor's position and
 * rotation plus a position offset, and can store the spawned GameObject. It fails on an empty pool
 * name, a missing prefab, an unknown pool or a null spawn result, leaving spawnedGameObject
 * unchanged in those cases.
 */
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

namespace BehaviorDesigner.Runtime.Tasks.PoolManager
{
    [TaskDescription("Spawn an object from the pool if one is available.")]
    [TaskCategory("PoolManager")]
    [TaskIcon("PoolManagerIcon.png")]
    [HelpURL("http://www.opsive.com/assets/BehaviorDesigner/documentation.php?id=158")]
    public class Spawn : Action
    {
        [Tooltip("The name of the pool")]
        public SharedString poolName;
        [Tooltip("GameObject or prefab to spawn")]
        public SharedGameObject spawnGameObject;
        [Tooltip("Position the spawned GameObject off of this transform")]
        public SharedGameObject spawnTransform;
        [Tooltip("Add this value as an offset to the spawned position")]
        public SharedVector3 spawnPositionOffset;
        [Tooltip("Store the returned GameObject the spawned GameObject.")]
        public SharedGameObject spawnedGameObject;

        public override TaskStatus OnUpdate()
        {
            if (string.IsNullOrEmpty(poolName.Value)) {
                return TaskStatus.Failure;
            }

            if (spawnGameObject == null || spawnGameObject.Value == null) {
                return TaskStatus.Failure;
            }

            PathologicalGames.SpawnPool spawnPool = null;
            var poolExists = PathologicalGames.PoolManager.Pools.TryGetValue(poolName.Value, out spawnPool);
            if (!poolExists) {
                return TaskStatus.Failure;
            }

            // Without an anchor, the object spawns at the world origin with no rotation, before
            // the offset is added.
            var spawnPosition = Vector3.zero;
	        Quaternion spawnRotation=Quaternion.identity;
            if (spawnTransform.Value != null) {
				
                // Only the anchor's position and rotation are used; its scale and parent play no
                // part.
                spawnPosition = spawnTransform.Value.transform.position;
                spawnRotation =spawnTransform.Value.transform.rotation;
				
            }
            if (spawnPositionOffset != null) {
                // The offset is in world space and ignores the anchor's rotation: an anchor at
                // (1,0,2) with offset (0,1,0) spawns at (1,1,2) whichever way the anchor faces.
                spawnPosition += spawnPositionOffset.Value;
            }
			
            // The pool is indexed by name again here, not reached through spawnPool.
            var spawnedTransform = PathologicalGames.PoolManager.Pools[poolName.Value].Spawn(spawnGameObject.Value.transform, spawnPosition,spawnRotation);
            if (spawnedTransform == null) {
                return TaskStatus.Failure;
            }
            if (spawnedGameObject != null) {
                spawnedGameObject.Value = spawnedTransform.gameObject;
            }
            return TaskStatus.Success;
        }

        /// <summary>
        /// Reset clears every input, including the offset, to an empty value.
        /// </summary>
        public override void OnReset()
        {
            poolName = string.Empty;
            spawnGameObject = null;
            spawnTransform = null;
            spawnPositionOffset = Vector3.zero;
            spawnedGameObject = null;
        }
    }
}
