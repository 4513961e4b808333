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
			// The target is kept while another cube is still counted.
			if(hitCount==0)
				target=null;
		}
	}
}
