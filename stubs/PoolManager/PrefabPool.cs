// Stand-in for PathologicalGames PoolManager's PrefabPool: one prefab of a SpawnPool, its settings and its instances.
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public class PrefabPool
	{
		public Transform prefab;
		public int preloadAmount = 1;
		public bool limitInstances;
		public int limitAmount = 100;
		// Culling settings are kept; this stand-in never culls.
		public bool cullDespawned;
		public int cullAbove = 50;
		public int cullDelay = 60;

		internal readonly List<Transform> spawned = new List<Transform>();
		internal readonly List<Transform> despawned = new List<Transform>();

		public PrefabPool(Transform prefab)
		{
			this.prefab = prefab;
		}
	}
}
