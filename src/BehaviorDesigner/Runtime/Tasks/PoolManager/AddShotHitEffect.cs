/*
 * Spawns a prefab from a named PathologicalGames pool, places it at spawnPositionOffset with its
 * forward set to spawnNormalOffset, and can store the spawned GameObject. It fails on an empty
 * pool name, a missing prefab, an unknown pool or a null spawn result, leaving spawnedGameObject
 * unchanged then.
 */
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

namespace BehaviorDesigner.Runtime.Tasks.PoolManager
{
	[TaskCategory("GTA")]
	[TaskDescription("Spawn an object from the pool if one is available.")]
	[TaskIcon("PoolManagerIcon.png")]
	[HelpURL("http://www.opsive.com/assets/BehaviorDesigner/documentation.php?id=158")]
	public class AddShotHitEffect : Action
	{
		[Tooltip("The name of the pool")]
		public SharedString poolName;
		[Tooltip("GameObject or prefab to spawn")]
		public SharedGameObject spawnGameObject;
		[Tooltip("Add this value as an offset to the spawned position")]
		public SharedVector3 spawnPositionOffset;
		public SharedVector3 spawnNormalOffset;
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

			var spawnedTransform = PathologicalGames.PoolManager.Pools[poolName.Value].Spawn(spawnGameObject.Value.transform);
			if (spawnedTransform == null) {
				return TaskStatus.Failure;
			}
			// The offset is used as an absolute world position; nothing is added to it.
			spawnedTransform.position = spawnPositionOffset.Value;

			// Turns the spawned object so its forward axis follows the given direction vector.
			spawnedTransform.transform.forward = spawnNormalOffset.Value;
			// Storing the spawned object is optional.
			if (spawnedGameObject != null) {
				spawnedGameObject.Value = spawnedTransform.gameObject;
			}
			return TaskStatus.Success;
		}

		/// <summary>
		/// Clears the name and object references; both vector offsets keep their values.
		/// </summary>
		public override void OnReset()
		{
			poolName = string.Empty;
			spawnGameObject = null;
			spawnedGameObject = null;
		}
	}
}
