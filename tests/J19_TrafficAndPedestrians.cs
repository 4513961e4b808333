// J19 Traffic and pedestrians: GTAPathSystem prewarms NPCPool, spawns at NpcPoint/CarPoint entering range within odds
// and caps, culls autoCull NPCs leaving it; NpcRangeTriger, GTARoad, GTATriger, NPC, EnemyCreat, CARNPC.
using System.Collections.Generic;
using BehaviorDesigner.Runtime;
using PathologicalGames;
using UnityEngine;
using Xunit;

/// <summary>
/// Checks pedestrian and car spawning around a range trigger. World builds an inactive pool of
/// three NPC and five car prefabs and then the path system, and Road lays a ring of linked trigger
/// points for each test. The main test lets the prewarmed instances clear, then sends enter and
/// exit messages through the range until a pedestrian and a car appear, checks where they stand,
/// which way they face and their tree variables, and then checks that leaving range removes them.
/// The other tests call CreatNpc and DespawnOut directly to measure odds, caps, placement
/// exclusions, cars the player left and NPCs held by EnemyCreat.
/// </summary>
public class J19_TrafficAndPedestriansTests : GameTest
{
	/// <summary>
	/// Counts FreashNewNPC notifications; the main test expects exactly one once everything has
	/// left range.
	/// </summary>
	public class Ear : MonoBehaviour
	{
		public int heard;
		void FreashNewNPC() { heard++; }
	}

	static SpawnPool pool;
	static GTAPathSystem sys;

	static void World()
	{
		// A fixed seed keeps the random spawn counts and the retry loops repeatable from run to
		// run.
		Random.InitState(5);
		GameObject g = Make("NPCPool");
		g.SetActive(false);
		pool = g.AddComponent<SpawnPool>();
		for (int i = 1; i <= 8; i++)
			pool.prefabPools.Add(new PrefabPool(Prefab(i <= 3 ? "NPC" + i : "NpcCar" + (i - 3), p =>
			{
				p.AddComponent<Rigidbody>();
				p.AddComponent<Collider>();
				p.tag = i <= 3 ? "People" : "Car";
				if (i > 3) { p.AddComponent<BehaviorTree>(); p.AddComponent<CARNPC>(); return; }
				NPC n = p.AddComponent<NPC>();
				n.skinm = p.AddComponent<SkinnedMeshRenderer>();
				n.skinList = new[] { new Texture() };
				// The EnemyCreat test expects spSkinList[1] on its NPC's material, so this list
				// needs at least two entries.
				n.spSkinList = new[] { new Texture(), new Texture(), new Texture() };
			}).transform));
		g.SetActive(true);
		sys = Make<GTAPathSystem>("PathSystem");
	}

	// A ring of three points ten units apart, as PathDeal lays them out.
	static GTARoad Road(string tag, float z = 0)
	{
		GTARoad road = Make<GTARoad>("Road");
		road.points = new List<GTATriger>();
		road.activePoints = new List<GTATriger>();
		for (int i = 0; i < 3; i++)
		{
			GTATriger p = Make<GTATriger>("P" + i, road.transform);
			p.tag = tag;
			p.gameObject.AddComponent<Collider>();
			p.transform.position = new Vector3(i * 10, 0, z);
			p.belongRoad = road;
			road.points.Add(p);
		}
		for (int i = 0; i < 3; i++)
		{
			// next is i+1 and previous is i+2, both mod 3, so P0.previous is P2 and P2.next is P0,
			// which closes the ring.
			road.points[i].next = road.points[(i + 1) % 3];
			road.points[i].previous = road.points[(i + 2) % 3];
		}
		// Only the last point is flagged; the no-car-at-a-last-point test spawns on points[2] for
		// that reason.
		road.points[2].islast = true;
		return road;
	}

	static Collider Col(Component c) { return c.GetComponent<Collider>(); }
	/// <summary>
	/// Reads a behavior tree variable by its name as it stands, for example "目标路径点" or "target".
	/// </summary>
	static object Var(Component c, string name) { return c.GetComponent<BehaviorTree>().GetVariable(name).GetValue(); }

	[Fact]
	public void J19_TrafficAndPedestrians()
	{
		World();
		// After 0.12 s the pool holds 80 prewarmed instances; by 0.72 s all are despawned and none
		// is counted as traffic.
		Seconds(0.12f);
		Assert.Equal(80, pool.Count);
		Seconds(0.6f);
		Assert.Equal(0, pool.Count);
		Assert.Empty(sys.NpcNPCs);
		Assert.Empty(sys.NpcCars);
		Ear ear = Make<Ear>("Ear");
		NotificationCenter.DefaultCenter.AddObserver(ear, "FreashNewNPC");

		NpcRangeTriger range = Make<NpcRangeTriger>("Player");
		// These helpers fake the physics callbacks of the range trigger.
		void In(Component x) { range.SendMessage("OnTriggerEnter", Col(x)); }
		void Out(Component x) { range.SendMessage("OnTriggerExit", Col(x)); }
		GTARoad walk = Road("NpcPoint"), drive = Road("CarPoint", 50);
		GTATriger p = walk.points[1], c = drive.points[0];
		// Spawning is a random draw on each entry, so the point leaves and re-enters until a
		// pedestrian appears.
		while (sys.NpcNPCs.Count == 0) { Out(p); In(p); }
		while (sys.NpcCars.Count == 0) { Out(c); In(c); }
		Assert.True(p.isActive && c.isActive);
		Assert.Equal(new[] { p }, walk.activePoints);
		// Roads are listed in the order their points became active.
		Assert.Equal(new[] { walk, drive }, sys.activeRoad);
		NPC man = sys.NpcNPCs[0].GetComponent<NPC>();
		Assert.Equal(p.transform.position, man.transform.position);
		Assert.Same(p.transform, Var(man, "目标路径点"));
		Assert.Equal(man.生命值, Var(man, "生命值"));
		Assert.InRange(man.生命值, 100, 200);
		// 运动方向 picks the facing: true aims at next, P2 at (20,0,0); false aims at previous, P0 at
		// (0,0,0). Either way the heading is along x.
		Vector3 to = (man.运动方向 ? p.next : p.previous).transform.position - p.transform.position;
		Assert.Equal(0, Vector3.Angle(to, man.transform.forward), 1);
		GameObject car = sys.NpcCars[0];
		Assert.Equal(c.transform.position, car.transform.position);
		// The car at (0,0,50) faces +x, toward drive.points[1] at (10,0,50).
		Assert.Equal(0, Vector3.Angle(Vector3.right, car.transform.forward), 1);
		Assert.Same(c.transform, Var(car.transform, "target"));
		Assert.Equal(false, Var(car.transform, "noDriver"));
		// From (12,0,47), P1 at (10,0,50) is about 3.6 away and P2 at (20,0,50) about 8.5, so the
		// nearer P1 is returned.
		Assert.Same(drive.points[1], drive.GetNestTriger(new Vector3(12, 0, 47)));

		// Leaving the point deactivates it and drops walk from activeRoad; leaving the NPC and the
		// car despawns them.
		Out(p);
		Out(man);
		Out(car.transform);
		Assert.False(p.isActive || p.isCanuse);
		Assert.Equal(new[] { drive }, sys.activeRoad);
		Assert.False(man.gameObject.activeSelf || car.activeSelf);
		Assert.Empty(sys.NpcNPCs);
		Assert.Empty(sys.NpcCars);
		Assert.Equal(1, ear.heard);
	}

	[Fact]
	public void CreatNpc_OddsAndCaps()
	{
		World();
		Collider p = Col(Road("NpcPoint").points[0]), c = Col(Road("CarPoint", 50).points[0]);
		int people = 0, cars = 0;
		// Each success is despawned at once so the caps never cut the count.
		for (int i = 0; i < 1000; i++)
		{
			sys.CreatNpc(p);
			if (sys.NpcNPCs.Count > 0) { people++; sys.DespawnOut(Col(sys.NpcNPCs[0].transform)); }
			sys.CreatNpc(c);
			if (sys.NpcCars.Count > 0) { cars++; sys.DespawnOut(Col(sys.NpcCars[0].transform)); }
		}
		// The expected rates are 56–66% for pedestrians and 8–14% for cars.
		Assert.InRange(people, 560, 660);
		Assert.InRange(cars, 80, 140);
		// With nothing despawned, 300 more attempts stop at 5 pedestrians and 7 cars.
		for (int i = 0; i < 300; i++) { sys.CreatNpc(p); sys.CreatNpc(c); }
		Assert.Equal(5, sys.NpcNPCs.Count);
		Assert.Equal(7, sys.NpcCars.Count);
	}

	[Fact]
	public void CreatNpc_NoCarAtALastPointNoPedestrianBesideACar()
	{
		World();
		GTARoad drive = Road("CarPoint");
		GTATriger p = Road("NpcPoint").points[0];
		// A last point still becomes active, but no car appears on it in 200 tries.
		for (int i = 0; i < 200; i++) sys.CreatNpc(Col(drive.points[2]));
		Assert.True(drive.points[2].isActive);
		Assert.Empty(sys.NpcCars);
		while (sys.NpcCars.Count == 0) sys.CreatNpc(Col(drive.points[1]));
		// A pedestrian point 1.5 units from the spawned car gets no pedestrian in 200 tries.
		p.transform.position = drive.points[1].transform.position + new Vector3(1.5f, 0, 0);
		for (int i = 0; i < 200; i++) sys.CreatNpc(Col(p));
		Assert.Empty(sys.NpcNPCs);
	}

	[Fact]
	public void PooledCarLeftByThePlayerComesBackAsCulledTraffic()
	{
		World();
		Collider c = Col(Road("CarPoint").points[0]);
		List<Transform> left = new List<Transform>();
		// Each car is taken out with autoCull off and loaded, then put back, like a car the player
		// drove and left.
		for (int i = 1; i <= 5; i++)
		{
			Transform t = pool.Spawn("NpcCar" + i);
			t.GetComponent<CARNPC>().autoCull = false;
			t.GetComponent<CARNPC>().LoadData();
			pool.Despawn(t);
			left.Add(t);
		}
		while (!left.Exists(t => t.gameObject.activeSelf)) sys.CreatNpc(c);
		GameObject car = left.Find(t => t.gameObject.activeSelf).gameObject;
		Assert.Equal(new[] { car }, sys.NpcCars);
		// The returned car is culled even though autoCull was off when it was put back.
		sys.DespawnOut(Col(car.transform));
		Assert.False(car.activeSelf);
	}

	[Fact]
	public void EnemyCreat_SpawnsItsNpcFollowsItAndGoesWithIt()
	{
		World();
		EnemyCreat e = Make<EnemyCreat>("Thug");
		e.体格 = 2;
		e.生命值 = 300;
		e.是否有枪 = true;
		e.枪ID = "gun2";
		e.transform.position = new Vector3(5, 0, 5);
		e.transform.forward = Vector3.left;
		// One frame lets the enemy spawn its NPC from the pool.
		Frames(1);
		NPC npc = e.target.GetComponent<NPC>();
		Assert.Equal("NPC2(Clone)", npc.name);
		// The NPC takes the enemy's 生命值, 是否有枪 and 枪ID and gets autoCull off.
		Assert.Equal((300f, true, "gun2", false), (npc.生命值, npc.是否有枪, npc.枪ID, npc.autoCull));
		Assert.Equal((300f, true, "gun2"), ((float)Var(npc, "生命值"), (bool)Var(npc, "是否有枪"), (string)Var(npc, "枪ID")));
		Assert.Same(npc.spSkinList[1], npc.skinm.material.GetTexture("_MainTex"));
		Assert.Equal(0, Vector3.Angle(Vector3.left, npc.transform.forward), 1);
		// An enemy's NPC does not count as traffic.
		Assert.Empty(sys.NpcNPCs);
		npc.transform.position = new Vector3(8, 0, 8);
		Frames(1);
		// The enemy follows its NPC's position after a frame.
		Assert.Equal(new Vector3(8, 0, 8), e.transform.position);
		sys.DespawnOut(Col(npc));
		// With autoCull off, DespawnOut leaves the NPC active.
		Assert.True(npc.gameObject.activeSelf);
		pool.Despawn(npc.transform);
		Frames(2);
		// Once its NPC is despawned, the enemy is destroyed within two frames.
		Assert.True(e == null);
	}
}
