// J29 Pools: the pool tasks and the hit, blood and fire effects spawned from EffectPool.
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using BehaviorDesigner.Runtime.Tasks.PoolManager;
using PathologicalGames;
using UnityEngine;
using Xunit;

public class J29_PoolsTests : GameTest
{
	GameObject me, man, spark, blood, fire;

	public J29_PoolsTests()
	{
		me = Make("Me");
		man = Prefab("Man", g => { });
		spark = Prefab("Spark", g => { });
		blood = Prefab("Blood", g => { });
		fire = Prefab("Fire", g => g.AddComponent<FireEffect>());
		// Unity does not wake an inactive object, so the spark prefab pool is in the list before
		// the SpawnPool wakes.
		GameObject effects = Make("EffectPool");
		effects.SetActive(false);
		effects.AddComponent<SpawnPool>().prefabPools.Add(new PrefabPool(spark.transform));
		effects.SetActive(true);
	}

	TaskStatus Run(Task t)
	{
		Bind(t, me);
		t.OnStart();
		Frames(1);
		return t.OnUpdate();
	}

	void Ok(Task t) => Assert.Equal(TaskStatus.Success, Run(t));

	static SharedGameObject Go(GameObject g) => new SharedGameObject { Value = g };

	[Fact]
	public void J29_Pools()
	{
		var created = new SharedObject();
		SharedInt count = 0;
		Ok(new CreatePool { poolName = "NPC", dontDestroyOnLoad = true, createdPool = created });
		SpawnPool pool = PoolManager.Pools["NPC"];
		Assert.Same(pool, created.Value);
		Run(new GetPoolsCount { poolsCount = count });
		// The two pools are EffectPool and NPC.
		Assert.Equal(2, count.Value);
		var prefabPool = new CreatePrefabPool { poolName = "NPC", prefab = Go(man), preloadAmount = 2, limitInstances = true, limitAmount = 2 };
		Ok(prefabPool);
		// A second prefab pool for the same prefab fails. The two preloaded instances are the
		// pool's children.
		Assert.Equal(TaskStatus.Failure, Run(prefabPool));
		Assert.Equal(2, pool.transform.childCount);
		Ok(new CheckIfPrefabPoolExists { poolName = "NPC", prefab = Go(man) });

		// Spawned at the spawn point plus the offset, turned like it, up to the limit of 2.
		GameObject at = Make("At");
		at.transform.position = Vector3.right;
		at.transform.eulerAngles = new Vector3(0, 90, 0);
		var spawned = new SharedGameObject();
		var spawn = new Spawn { poolName = "NPC", spawnGameObject = Go(man), spawnTransform = Go(at), spawnPositionOffset = new Vector3(0, 2, 0), spawnedGameObject = spawned };
		Ok(spawn);
		GameObject first = spawned.Value;
		// The offset is added in world space, giving (1, 0, 0) + (0, 2, 0); only the rotation is
		// copied.
		Assert.Equal(new Vector3(1, 2, 0), first.transform.position);
		Assert.True(at.transform.rotation == first.transform.rotation);
		Ok(spawn);
		// The third spawn goes past limitAmount 2 and fails.
		Assert.Equal(TaskStatus.Failure, Run(spawn));
		Run(new GetPoolInstancesCount { poolName = "NPC", instancesCount = count });
		Assert.Equal(2, count.Value);

		// Despawned at once, or after the delay; put back under the group.
		first.transform.parent = null;
		Ok(new Despawn { poolName = "NPC", despawnGameObject = Go(first), reparent = true, delay = 0 });
		Assert.False(first.activeSelf);
		Assert.Same(pool.transform, first.transform.parent);
		Run(new Despawn { poolName = "NPC", despawnGameObject = spawned, delay = 1 });
		// Run's frame plus 49 more is 50 · 0.02 = 1 s, and the object is still active. Two more
		// frames pass the 1 s delay.
		Frames(49);
		Assert.True(spawned.Value.activeSelf);
		Frames(2);
		Assert.False(spawned.Value.activeSelf);
		var group = new SharedGameObject();
		Run(new GetPoolGroup { poolName = "NPC", poolGroup = group });
		Assert.Same(pool.gameObject, group.Value);

		// A hit spark placed and faced; blood on the body, level with a random yaw; fire kept on the FirePoint.
		Ok(new AddShotHitEffect { poolName = "EffectPool", spawnGameObject = Go(spark), spawnPositionOffset = new Vector3(3, 4, 5), spawnNormalOffset = Vector3.up, spawnedGameObject = spawned });
		Assert.Equal(new Vector3(3, 4, 5), spawned.Value.transform.position);
		Assert.True(Vector3.up == spawned.Value.transform.forward);
		Run(new AddBloodEffect { bloodEffect = Go(blood), body = Go(at) });
		// The blood is a child of the body at local zero. Its up is kept at y = 1 while the yaw
		// may vary.
		Transform drop = at.transform.GetChild(0);
		Assert.True(Vector3.zero == drop.localPosition);
		Assert.Equal(1, drop.up.y, 4);
		Transform firePoint = Make("FirePoint", me.transform).transform;
		firePoint.localPosition = new Vector3(0, 1, 0);
		Run(new AddFireeffect { fire = Go(fire) });
		// Finding the flame needs one more frame after the task.
		Frames(1);
		Transform flame = GameObject.Find("Fire(Clone)").transform;
		Assert.Same(firePoint, flame.GetComponent<FireEffect>().target);
		Assert.Equal(new Vector3(0, 1, 0), flame.position);

		Ok(new DestroyPool { poolName = "NPC" });
		// A second destroy of the same pool fails.
		Assert.Equal(TaskStatus.Failure, Run(new DestroyPool { poolName = "NPC" }));
		Run(new DestroyAllPools());
		Run(new GetPoolsCount { poolsCount = count });
		Assert.Equal(0, count.Value);
	}

	// No pool name, no such pool, no prefab, a prefab not pooled, a pool that already exists: Failure.
	[Fact]
	public void PoolTasksFailWithoutTheirParts()
	{
		Task[] tasks = {
			new Spawn { poolName = "" },
			new Spawn { poolName = "Nope", spawnGameObject = Go(man) },
			new Spawn { poolName = "EffectPool" },
			new AddShotHitEffect { poolName = "Nope", spawnGameObject = Go(spark) },
			new Despawn { poolName = "Nope", despawnGameObject = Go(me) },
			new Despawn { poolName = "EffectPool" },
			new CreatePool { poolName = "EffectPool" },
			new CreatePool { poolName = "" },
			new CreatePrefabPool { poolName = "Nope" },
			new CreatePrefabPool { poolName = "EffectPool" },
			new CreatePrefabPool { poolName = "EffectPool", prefab = Go(spark) },
			new CheckIfPrefabPoolExists { poolName = "EffectPool", prefab = Go(man) },
			new CheckIfPrefabPoolExists { poolName = "Nope" },
			new GetPoolGroup { poolName = "Nope" },
			new GetPoolInstancesCount { poolName = "Nope", instancesCount = 0 },
			new DestroyPool { poolName = "" } };
		foreach (Task t in tasks)
			Assert.Equal(TaskStatus.Failure, Run(t));
		// Only EffectPool remains, so no failing task created a pool.
		Assert.Equal(1, PoolManager.Pools.Count);
	}
}
