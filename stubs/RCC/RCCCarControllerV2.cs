// Stand-in for Realistic Car Controller (RCCCarControllerV2): only its four wheel colliders.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
	public WheelCollider FrontLeftWheelCollider;
	public WheelCollider FrontRightWheelCollider;
	public WheelCollider RearLeftWheelCollider;
	public WheelCollider RearRightWheelCollider;
}
