using BehaviorDesigner.Runtime;
using UnityEngine;

/// <summary>
/// The player's settings, copied into the behaviour tree on its object by LoadData under the
/// same names.
/// </summary>
public class Player_ExBt : MonoBehaviour
{
	public float 拳头攻击力;
	public float 生命值;
	public float 最大生命值;
	public float 移动速度;
	public GameObject 摄像机;
	public Transform 瞄准点;

	/// <summary>
	/// The object must have a BehaviorTree.
	/// </summary>
	public void LoadData ()
	{
		BehaviorTree bt = GetComponent<BehaviorTree>();
		bt.SetVariableValue("拳头攻击力", 拳头攻击力);
		bt.SetVariableValue("生命值", 生命值);
		bt.SetVariableValue("最大生命值", 最大生命值);
		bt.SetVariableValue("移动速度", 移动速度);
		bt.SetVariableValue("摄像机", 摄像机);
		bt.SetVariableValue("瞄准点", 瞄准点);
	}
}
