/*
 * Holds an NPC's tuning values and passes them to a behavior tree. Awake adds a BehaviorTree,
 * assigns it the BT/npc external behavior from Resources and calls LoadData. LoadData can pick a
 * random skin, copies the NPC fields into named tree variables, and registers the object with
 * GTAPathSystem when autoCull is set. OnDisable removes that registration, and LoadSpeSkin swaps
 * in a texture from spSkinList.
 */
using System;
using System.Collections.Generic;
using BehaviorDesigner.Runtime;
using UnityEngine;

/// <summary>
/// NPC的属性类
/// </summary>
public class NPC : MonoBehaviour
{
    public GameObject body;
    public Transform 瞄准点;
    public Transform 面准原点;
    public List<GameObject> 枪支列表;
    public Transform 目标路径点;
    public UnityEngine.Object ik;
    public Transform 右手;
    public bool 是否懦弱;
    public bool 是否有枪;
    public bool 死缠;
    public bool 是不是机关枪;
    public bool 简单巡逻;
    public bool 是否警戒;
    public StateEnum.HumanState 当前的状态;
    public Texture[] skinList;
    public Texture[] spSkinList;
    public SkinnedMeshRenderer skinm;

    public string 枪ID = "gun1";
    public bool 运动方向 = true;

    /// <summary>
    /// 生命值
    /// </summary>
    public float 生命值 = 100f;

    /// <summary>
    /// 受伤声音
    /// </summary>
    public string 受伤声音 = "Hurted_Female";

    /// <summary>
    /// 死亡声音
    /// </summary>
    public string 死亡声音 = "Female_Death";

    /// <summary>
    /// 惊吓声音
    /// </summary>
    public string 惊吓声音 = "Female_Scream";

    /// <summary>
    /// 移动频率
    /// </summary>
    public float 移动频率 = 2f;

    /// <summary>
    /// 射击频率
    /// </summary>
    public float 射击频率 = 5f;

    /// <summary>
    /// 拳头攻击力
    /// </summary>
    public float 拳头攻击力 = 10f;

    /// <summary>
    /// 出手时间
    /// </summary>
    public float 出手时间 = 3f;

    /// <summary>
    /// 被拳头打中的回复时间
    /// </summary>
    public float 被拳头打中的回复时间 = 1f;

    /// <summary>
    /// 巡逻长度
    /// </summary>
    public float 巡逻长度 = 5f;

    public float 行走速度 = 1f;
    public float 逃跑速度 = 1f;

    /// <summary>
    /// 警戒范围
    /// </summary>
    public float 警戒范围 = 10f;

    public bool autoCull = true;

    public bool changeSkin=true;

    /// <summary>
    /// Created in Awake; LoadData writes into it, so LoadData must not run before Awake.
    /// </summary>
    private BehaviorTree bt;

    void Awake()
    {
        // The tree gets its external behavior before LoadData, so the variables below are written
        // into the loaded behavior.
        bt = gameObject.AddComponent<BehaviorTree>();
        bt.ExternalBehavior = Resources.Load<ExternalBehavior>("BT/npc");
        LoadData();
    }

    void OnEnable()
    {
    }

    void OnDisable()
    {
        // Undoes the registration made at the end of LoadData. It is skipped when
        // GTAPathSystem.Single() yields nothing.
        if (autoCull && GTAPathSystem.Single())
        {
            GTAPathSystem.Single().RemoveNPCPeople(gameObject);
        }
    }

    /// <summary>
    /// 加载数据，填入行为树
    /// </summary>
    public void LoadData()
    {
        // Reading skinm.material gives this renderer its own material instance, so the texture
        // change does not reach other NPCs. Random.Range with int bounds excludes the upper bound,
        // so with three textures it picks 0, 1 or 2. skinList must not be empty while changeSkin
        // is set.
        if(changeSkin)
         skinm.material.SetTexture("_MainTex", skinList[UnityEngine.Random.Range(0, skinList.Length)]);

        //行为树变量赋值
        bt.SetVariableValue("Body", body);
        bt.SetVariableValue("瞄准点", 瞄准点);
        bt.SetVariableValue("面准原点", 面准原点);
        bt.SetVariableValue("枪支列表", 枪支列表);
        bt.SetVariableValue("目标路径点", 目标路径点);
        bt.SetVariableValue("IK", ik);
        bt.SetVariableValue("右手", 右手);
        // Numbers and flags are copied at the moment LoadData runs. Changing these fields later
        // does not update the tree until LoadData is called again.
        bt.SetVariableValue("生命值", 生命值);
        bt.SetVariableValue("是否懦弱", 是否懦弱);
        bt.SetVariableValue("是否有枪", 是否有枪);
        bt.SetVariableValue("死缠", 死缠);
        bt.SetVariableValue("是不是机关枪", 是不是机关枪);
        bt.SetVariableValue("受伤声音", 受伤声音);
        bt.SetVariableValue("死亡声音", 死亡声音);
        bt.SetVariableValue("惊吓声音", 惊吓声音);
        bt.SetVariableValue("移动频率", 移动频率);
        bt.SetVariableValue("射击频率", 射击频率);
        bt.SetVariableValue("简单巡逻", 简单巡逻);
        bt.SetVariableValue("巡逻长度", 巡逻长度);
        bt.SetVariableValue("当前的状态", 当前的状态);
        bt.SetVariableValue("运动方向", 运动方向);
        bt.SetVariableValue("拳头攻击力", 拳头攻击力);
        bt.SetVariableValue("被拳头打中的回复时间", 被拳头打中的回复时间);
        bt.SetVariableValue("出手时间", 出手时间);
        bt.SetVariableValue("枪ID", 枪ID);
        bt.SetVariableValue("行走速度", 行走速度);
        bt.SetVariableValue("逃跑速度", 逃跑速度);
        bt.SetVariableValue("是否警戒", 是否警戒);
        bt.SetVariableValue("警戒范围", 警戒范围);

        // LoadData is public, and each call reaches AddNPCPeople again.
        if (autoCull && GTAPathSystem.Single())
        {
            GTAPathSystem.Single().AddNPCPeople(gameObject);
        }
    }

    public void LoadSpeSkin(int id)
    {
        // id must be a valid index into spSkinList; this applies whatever changeSkin is set to.
        skinm.material.SetTexture("_MainTex", spSkinList[id]);
    }
}
