using BehaviorDesigner.Runtime;
using UnityEngine;

/// <summary>
/// The NPC car's settings, copied into the behaviour tree on its object by LoadData.
/// </summary>
public class CARNPC : MonoBehaviour
{
	public bool autoCull = true;
	public bool noDriver;
	public Transform target;

	/// <summary>
	/// Leaves the path system's car list when disabled; LoadData adds it back.
	/// </summary>
	void OnDisable ()
	{
		if (autoCull && GTAPathSystem.Single())
		{
			GTAPathSystem.Single().RemoveNPCCar(gameObject);
		}
	}

	/// <summary>
	/// Writes the settings into the tree; the object must have a BehaviorTree.
	/// </summary>
	public void LoadData ()
	{
		BehaviorTree bt = GetComponent<BehaviorTree>();
		bt.SetVariableValue("autoCull", autoCull);
		bt.SetVariableValue("noDriver", noDriver);
		bt.SetVariableValue("target", target);

		if (autoCull && GTAPathSystem.Single())
		{
			GTAPathSystem.Single().AddNPCCar(gameObject);
		}
	}
}
