using UnityEngine;

/// <summary>
/// The spawn range's trigger, carried by a level's player. Path points entering it spawn traffic and
/// pedestrians, and what leaves it is culled, through GTAPathSystem.
/// </summary>
public class NpcRangeTriger : MonoBehaviour
{
	void OnTriggerEnter (Collider other)
	{
		GTAPathSystem.Single().CreatNpc(other);
	}

	void OnTriggerExit (Collider other)
	{
		GTAPathSystem.Single().DespawnOut(other);
	}
}
