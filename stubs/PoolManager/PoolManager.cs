// Stand-in for PathologicalGames PoolManager's pool registry (PoolManager.Pools): the SpawnPools by name.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public static class PoolManager
	{
		public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();
	}

	public class SpawnPoolsDict
	{
		readonly Dictionary<string, SpawnPool> pools = new Dictionary<string, SpawnPool>();

		public SpawnPool this[string key] { get { return pools[key]; } }

		public int Count { get { return pools.Count; } }

		public bool TryGetValue(string poolName, out SpawnPool spawnPool)
		{
			return pools.TryGetValue(poolName, out spawnPool);
		}

		// A new GameObject "<poolName>Pool" whose SpawnPool registers itself as poolName.
		public SpawnPool Create(string poolName)
		{
			var go = new GameObject(poolName + "Pool");
			go.SetActive(false);
			var pool = go.AddComponent<SpawnPool>();
			pool.poolName = poolName;
			go.SetActive(true);
			return pool;
		}

		// Destroys the pool's GameObject with all its instances; false when no pool has that name.
		public bool Destroy(string poolName)
		{
			SpawnPool pool;
			if (!pools.TryGetValue(poolName, out pool))
				return false;
			pools.Remove(poolName);
			Object.Destroy(pool.gameObject);
			return true;
		}

		public void DestroyAll()
		{
			foreach (var pool in pools.Values)
				Object.Destroy(pool.gameObject);
			pools.Clear();
		}

		internal void Add(SpawnPool pool)
		{
			pools[pool.poolName] = pool;
		}

		internal void Remove(SpawnPool pool)
		{
			SpawnPool registered;
			if (pools.TryGetValue(pool.poolName, out registered) && ReferenceEquals(registered, pool))
				pools.Remove(pool.poolName);
		}
	}
}
