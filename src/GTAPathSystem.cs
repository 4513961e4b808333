/*
 * Spawns and culls ambient pedestrians and traffic on road points, using the NPCPool. The static
 * instance is set in Awake and reached through Single(). Roads report through FreashRoad whether
 * they have active points. CreatNpc activates a point and may spawn a person or car on it;
 * DespawnOut deactivates points and returns auto-culled actors to the pool. NpcCars and NpcNPCs
 * hold the tracked actors that the spawn caps count.
 */
#region

using System.Collections.Generic;
using PathologicalGames;
using UnityEngine;

#endregion

public class GTAPathSystem : MonoBehaviour
{
    public static GTAPathSystem single;

    public List<GTARoad> activeRoad = new List<GTARoad>();

    public List<GameObject> NpcCars = new List<GameObject>();

    public List<GameObject> NpcNPCs = new List<GameObject>();

    public void Awake()
    {
        single = this;
        Invoke("LoadData", 0.1f);
    }

    private void LoadData()
    {
        // Ten rounds each spawn the three people and five car prefabs, 80 instances in all. People
        // go to the origin and cars to (1000,1000,1000), and all are despawned 0.5 seconds later,
        // which leaves those instances in the pool.
        for (var i = 0; i < 10; i++)
        {
            PoolManager.Pools["NPCPool"].Spawn("NPC" + 1).position = Vector3.zero;
            PoolManager.Pools["NPCPool"].Spawn("NPC" + 2).position = Vector3.zero;
            PoolManager.Pools["NPCPool"].Spawn("NPC" + 3).position = Vector3.zero;
            PoolManager.Pools["NPCPool"].Spawn("NpcCar" + 1).position = Vector3.one * 1000;
            PoolManager.Pools["NPCPool"].Spawn("NpcCar" + 2).position = Vector3.one * 1000;
            PoolManager.Pools["NPCPool"].Spawn("NpcCar" + 3).position = Vector3.one * 1000;
            PoolManager.Pools["NPCPool"].Spawn("NpcCar" + 4).position = Vector3.one * 1000;
            PoolManager.Pools["NPCPool"].Spawn("NpcCar" + 5).position = Vector3.one * 1000;
        }

        Invoke("DesposeAllNpc", 0.5f);
    }

    public void DesposeAllNpc()
    {
        PoolManager.Pools["NPCPool"].DespawnAll();
    }

    public void DeswpeAll()
    {
        PoolManager.Pools["EffectPool"].DespawnAll();
        PoolManager.Pools["WeaponPool"].DespawnAll();
        PoolManager.Pools["NPCPool"].DespawnAll();
        NpcCars.Clear();
        NpcNPCs.Clear();
    }

    public void FreashRoad(GTARoad troad)
    {
        // A road stays in activeRoad only while it has at least one active point; the Contains
        // check keeps it from being listed twice.
        if (0 < troad.activePoints.Count)
        {
            if (!activeRoad.Contains(troad))
                activeRoad.Add(troad);
        }
        else
        {
            activeRoad.Remove(troad);
        }
    }

    /// <summary>
    /// NpcPoint and CarPoint markers are switched off. People and cars go back to the pool only
    /// when their autoCull flag is set.
    /// </summary>
    public void DespawnOut(Collider other)
    {
        if (other.gameObject.tag == "NpcPoint")
        {
            other.gameObject.GetComponent<GTATriger>().SetActive(false);
        }
        else if (other.gameObject.tag == "CarPoint")
        {
            other.gameObject.GetComponent<GTATriger>().SetActive(false);
        }
        else if (other.gameObject.tag == "People")
        {
            if (other.gameObject.GetComponent<NPC>().autoCull)
                PoolManager.Pools["NPCPool"].Despawn(other.gameObject.transform);
        }
        else if (other.gameObject.tag == "Car")
        {
            if (other.gameObject.GetComponent<CARNPC>().autoCull)
                PoolManager.Pools["NPCPool"].Despawn(other.gameObject.transform);
        }
    }

    public void AddNPCCar(GameObject acar)
    {
        if (!NpcCars.Contains(acar)) NpcCars.Add(acar);
    }

    public void RemoveNPCCar(GameObject acar)
    {
        NpcCars.Remove(acar);
        // When the last tracked car is removed, FreashNewNPC is posted.
        if (NpcCars.Count == 0)
        {
            NotificationCenter.DefaultCenter.PostNotification(this, "FreashNewNPC");
            Debug.Log("Freash");
        }
    }

    public void AddNPCPeople(GameObject apeople)
    {
        if (!NpcNPCs.Contains(apeople)) NpcNPCs.Add(apeople);
    }

    public void RemoveNPCPeople(GameObject apeople)
    {
        NpcNPCs.Remove(apeople);
    }

    public void CreatNpc(Collider other)
    {
        if (other.gameObject.tag == "NpcPoint")
        {
            other.gameObject.GetComponent<GTATriger>().SetActive(true);
            // The point is activated before this roll, so it counts as active even when nothing
            // spawns. Rolls of 61 to 99 return, which leaves a 61 in 100 chance to go on.
            if (Random.Range(0, 100) > 60)
                return;
            // Five or more tracked people stop the spawn, and so does any tracked car within 2
            // units of the point.
            if (NpcNPCs.Count > 4)
                return;
            for (var i = 0; i < NpcCars.Count; i++)
                if (Vector3.Distance(other.transform.position, NpcCars[i].transform.position) < 2)
                    return;

            // Integer Range excludes its upper bound, so NPC1 to NPC3 are picked.
            var t = PoolManager.Pools["NPCPool"].Spawn("NPC" + Random.Range(1, 4));
            if (t == null) return;
            t.GetComponent<Rigidbody>().velocity = Vector3.zero;

            t.position = other.gameObject.transform.position;
            var tnpc = t.GetComponent<NPC>();

            tnpc.目标路径点 = other.transform;

            tnpc.autoCull = true;
            tnpc.是否警戒 = false;
            tnpc.简单巡逻 = false;

            // Each spawn gets 100 to 199 health and a walking speed between 1 and 2.
            tnpc.生命值 = Random.Range(100, 200);
            tnpc.行走速度 = Random.Range(1.0f, 2.0f);

            tnpc.是否懦弱 = false;
            // Rolls of 61 to 99 set 是否懦弱, about 39 in 100.
            if (Random.Range(0, 100) > 60)
                tnpc.是否懦弱 = true;

            tnpc.是否有枪 = false;
            tnpc.死缠 = false;


            // A 50/50 roll sets 运动方向 and turns the NPC toward the point's next or previous
            // neighbour.
            if (Random.Range(0.0f, 1.0f) >= 0.5)
            {
                t.GetComponent<NPC>().运动方向 = true;
                t.transform.LookAt(other.gameObject.GetComponent<GTATriger>().next.transform);
            }
            else
            {
                t.GetComponent<NPC>().运动方向 = false;
                t.transform.LookAt(other.gameObject.GetComponent<GTATriger>().previous.transform);
            }

            t.GetComponent<NPC>().LoadData();
            // LoadData runs first with the plain setup. Rolls of 71 to 99 (29 in 100) then give
            // the NPC gun1, set 死缠, clear 是否懦弱, run LoadData again and load special skin 2.
            if (Random.Range(0, 100) > 70)
            {
                tnpc.是否懦弱 = false;
                tnpc.是否有枪 = true;
                tnpc.死缠 = true;
                tnpc.枪ID = "gun1";

                tnpc.LoadData();

                tnpc.LoadSpeSkin(2);
            }
        }
        else if (other.gameObject.tag == "CarPoint")
        {
            other.gameObject.GetComponent<GTATriger>().SetActive(true);
            // Cars spawn only while six or fewer are tracked, on an 11 in 100 roll (0 to 10), and
            // never on a point marked islast. Range(1, 6) picks NpcCar1 to NpcCar5.
            if (NpcCars.Count <= 6)
                if (Random.Range(0, 100) <= 10)
                    if (!other.GetComponent<GTATriger>().islast)
                    {
                        var t = PoolManager.Pools["NPCPool"].Spawn("NpcCar" + Random.Range(1, 6));
                        if (t == null) return;
                        t.gameObject.GetComponent<Rigidbody>().velocity = Vector3.zero;

                        t.position = other.gameObject.transform.position;
                        t.GetComponent<CARNPC>().target = other.transform;
                        t.GetComponent<CARNPC>().noDriver = false;
                        t.GetComponent<CARNPC>().autoCull = true;
                        t.GetComponent<CARNPC>().LoadData();

                        // The car always faces the point's next neighbour.
                        t.transform.LookAt(other.gameObject.GetComponent<GTATriger>().next.transform);
                    }
        }
    }

    public static GTAPathSystem Single()
    {
        return single;
    }
}
