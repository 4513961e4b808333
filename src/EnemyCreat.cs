/*
 * Places a pooled NPC for this spawner and then follows it. On Start it spawns an NPC whose prefab
 * is picked by 体格, copies this object's settings onto its NPC component, loads it, and puts it at
 * this object's position and facing. Each frame the spawner moves to the NPC, and it destroys
 * itself once the NPC is gone or inactive.
 */
using Lang;
using UnityEngine;
using PathologicalGames;

public class EnemyCreat : MonoBehaviour
{
    public int 体格 = 1;
    public int 皮肤 = 1;
    public float 生命值 = 100;
    public string 枪ID = "gun1";
	public int 武器;
	public bool 是否懦弱;
	public bool 是否有枪;
	public bool 死缠;
	public bool 是不是机关枪;
	public StateEnum.HumanState 当前的状态;
    public float 移动频率 = 2;
    public float 射击频率 = 5;
    public float 拳头攻击力 = 10;
    public float 出手时间 = 3;
    public float 被拳头打中的回复时间 = 1;
    public bool 简单巡逻 = true;
    public float 巡逻长度 = 5;
    public float 行走速度 = 1;
    public float 逃跑速度 = 1;
    public bool 是否警戒 = true;
    public float 警戒范围 = 10;
    public bool autoCull;
    public Transform target;
    public bool hasKill;
    void Start()
    {
        LoadData();
    }

    private void LoadData()
    {
        // The prefab name comes from 体格, so 体格 = 2 spawns "NPC2".
        Transform tf = PoolManager.Pools["NPCPool"].Spawn("NPC" + 体格);
        // Zeroes the velocity so the spawned body starts at rest.
        tf.GetComponent<Rigidbody>().velocity = Vector3.zero;
        NPC npc = tf.GetComponent<NPC>();
        npc.生命值 = 生命值;
        npc.枪ID = 枪ID;
		npc.是否懦弱 = 是否懦弱;
		npc.是否有枪 = 是否有枪;
		npc.死缠 = 死缠;
		npc.是不是机关枪 = 是不是机关枪;
        npc.移动频率 = 移动频率;
        npc.射击频率 = 射击频率;
        npc.拳头攻击力 = 拳头攻击力;
        npc.出手时间 = 出手时间;
        npc.被拳头打中的回复时间 = 被拳头打中的回复时间;
        npc.简单巡逻 = 简单巡逻;
        npc.巡逻长度 = 巡逻长度;
        npc.行走速度 = 行走速度;
        npc.逃跑速度 = 逃跑速度;
        npc.是否警戒 = 是否警戒;
        npc.警戒范围 = 警戒范围;
		npc.当前的状态 = 当前的状态;
        npc.autoCull = autoCull;
        // This runs only after every setting above has been assigned.
        npc.LoadData();
        // Only 体格 values below 4, such as 1 to 3, get LoadSpeSkin. A value of 4 or more skips it.
        if (体格 < 4)
        {
            npc.LoadSpeSkin(皮肤);
        }
        tf.position = transform.position;
        tf.forward = transform.forward;
        // Update depends on this reference to follow the NPC and to decide when to destroy the
        // spawner.
        target = tf;
    }

    void OnDrawGizmos()
    {

    }

    void Update()
    {
    	// Destroying the spawner here covers both a destroyed NPC and one returned to the pool
    	// (inactive).
    	if(target == null || !target.gameObject.activeInHierarchy)
        {
        	Destroy(this.gameObject);
        	return;
        }
		transform.position =  target.position;
    }
}
