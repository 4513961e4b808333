using UnityEngine;

public class ParkTriger : MonoBehaviour
{
	public int hitCount;
	public Transform target;
	void OnTriggerEnter(Collider other)
	{
		// Only objects named exactly "ParkCube" are counted.
		if(other.gameObject.name=="ParkCube")
		{
			hitCount++;
			target=other.transform;
		}
	}

	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.name=="ParkCube")
		{
			hitCount--;
			// Clears the target even when other cubes remain counted.
			target=null;
		}
	}
}
