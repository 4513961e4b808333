using UnityEngine;

/// <summary>
/// Whether the car can be driven now.
/// </summary>
public class VehicleController : MonoBehaviour
{
	public bool isCanUse;
}
