// Stand-in for PathologicalGames PoolManager's SpawnPool: spawns clones of its prefabs under its group, despawns them inactive for reuse.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public class SpawnPool : MonoBehaviour
	{
		// Registered in PoolManager.Pools under this name when the pool wakes; empty means the GameObject's name.
		public string poolName = "";
		public bool logMessages;
		// The pool's prefabs; Spawn(string) finds a prefab by its name here. Prefabs listed before the pool
		// wakes are preloaded then, CreatePrefabPool adds more, and spawning an unknown prefab adds it.
		public List<PrefabPool> prefabPools = new List<PrefabPool>();

		bool keepOnLoad;
		float clock;
		readonly List<(Transform instance, float time)> delayedDespawns = new List<(Transform instance, float time)>();

		public bool dontDestroyOnLoad
		{
			get { return keepOnLoad; }
			set
			{
				keepOnLoad = value;
				if (value)
					DontDestroyOnLoad(gameObject);
			}
		}

		public Transform group { get { return transform; } }

		// Spawned (active) instances of every prefab.
		public int Count
		{
			get
			{
				int n = 0;
				foreach (var pp in prefabPools)
					n += pp.spawned.Count;
				return n;
			}
		}

		void Awake ()
		{
			if (string.IsNullOrEmpty(poolName))
				poolName = gameObject.name;
			PoolManager.Pools.Add(this);
			foreach (var pp in prefabPools)
				Preload(pp);
		}

		void Update ()
		{
			clock += Time.deltaTime;
			var due = delayedDespawns.FindAll(d => d.time <= clock);
			delayedDespawns.RemoveAll(d => d.time <= clock);
			foreach (var d in due)
				if (PrefabPoolOfSpawned(d.instance) != null)
					Despawn(d.instance);
		}

		void OnDestroy ()
		{
			PoolManager.Pools.Remove(this);
		}

		public Transform Spawn(Transform prefab)
		{
			return Spawn(prefab, Vector3.zero, Quaternion.identity);
		}

		public Transform Spawn(GameObject prefab)
		{
			return Spawn(prefab.transform);
		}

		public Transform Spawn(string prefabName)
		{
			var pp = prefabPools.Find(p => p.prefab.name == prefabName);
			if (pp == null) {
				Debug.LogError(poolName + ": no prefab named " + prefabName);
				return null;
			}
			return Spawn(pp.prefab);
		}

		// Reuses a despawned instance, else makes a new one unless the prefab's limit is reached (then null).
		public Transform Spawn(Transform prefab, Vector3 pos, Quaternion rot)
		{
			var pp = PrefabPoolOf(prefab) ?? CreatePrefabPool(new PrefabPool(prefab));
			Transform instance;
			if (pp.despawned.Count > 0) {
				instance = pp.despawned[0];
				pp.despawned.RemoveAt(0);
			} else if (pp.limitInstances && pp.spawned.Count >= pp.limitAmount) {
				if (logMessages)
					Debug.Log(poolName + ": limit of " + prefab.name + " reached");
				return null;
			} else {
				instance = NewInstance(pp, pos, rot);
			}
			instance.parent = group;
			instance.position = pos;
			instance.rotation = rot;
			pp.spawned.Add(instance);
			instance.gameObject.SetActive(true);
			if (logMessages)
				Debug.Log(poolName + ": spawned " + instance.name);
			return instance;
		}

		public void Despawn(Transform instance)
		{
			var pp = PrefabPoolOfSpawned(instance);
			if (pp == null) {
				Debug.LogError(poolName + ": " + instance.name + " is not spawned by this pool");
				return;
			}
			pp.spawned.Remove(instance);
			pp.despawned.Add(instance);
			instance.gameObject.SetActive(false);
			if (logMessages)
				Debug.Log(poolName + ": despawned " + instance.name);
		}

		// Despawns after that many seconds of scaled time.
		public void Despawn(Transform instance, float seconds)
		{
			delayedDespawns.Add((instance, clock + seconds));
		}

		public void DespawnAll()
		{
			foreach (var pp in prefabPools)
				foreach (var instance in pp.spawned.ToArray())
					Despawn(instance);
		}

		public Transform GetPrefab(Transform prefab)
		{
			var pp = PrefabPoolOf(prefab);
			return pp != null ? pp.prefab : null;
		}

		public GameObject GetPrefab(GameObject prefab)
		{
			var pp = prefabPools.Find(p => p.prefab.gameObject == prefab);
			return pp != null ? pp.prefab.gameObject : null;
		}

		// Adds the prefab (once) and preloads its inactive instances.
		public PrefabPool CreatePrefabPool(PrefabPool prefabPool)
		{
			var existing = PrefabPoolOf(prefabPool.prefab);
			if (existing != null)
				return existing;
			prefabPools.Add(prefabPool);
			Preload(prefabPool);
			return prefabPool;
		}

		PrefabPool PrefabPoolOf(Transform prefab)
		{
			return prefabPools.Find(p => p.prefab == prefab);
		}

		PrefabPool PrefabPoolOfSpawned(Transform instance)
		{
			return prefabPools.Find(p => p.spawned.Contains(instance));
		}

		void Preload(PrefabPool pp)
		{
			int amount = pp.limitInstances ? Mathf.Min(pp.preloadAmount, pp.limitAmount) : pp.preloadAmount;
			while (pp.spawned.Count + pp.despawned.Count < amount) {
				var instance = NewInstance(pp, pp.prefab.position, pp.prefab.rotation);
				instance.gameObject.SetActive(false);
				pp.despawned.Add(instance);
			}
		}

		Transform NewInstance(PrefabPool pp, Vector3 pos, Quaternion rot)
		{
			var instance = ((GameObject)Instantiate(pp.prefab.gameObject, pos, rot)).transform;
			instance.parent = group;
			return instance;
		}
	}
}
