/*
 * Drives a car body along a chain of waypoints by setting its rigidbody velocity and yaw rate each
 * tick, and always returns Running. Speed ramps toward maxSpeed, steering follows the target's
 * side offset, hit flags override steering, and within 5 units the target moves on.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("GTA")]
public class AdvancedCarMove : BehaviorDesigner.Runtime.Tasks.Action
{


	public BehaviorDesigner.Runtime.SharedGameObject carBody;
		
	public BehaviorDesigner.Runtime.SharedTransform target;

	public BehaviorDesigner.Runtime.SharedFloat maxSpeed=10;
	public BehaviorDesigner.Runtime.SharedFloat addSpeed=10;
	public BehaviorDesigner.Runtime.SharedFloat nowSpeed=0;
	public BehaviorDesigner.Runtime.SharedFloat steerSpeed=10;
	public BehaviorDesigner.Runtime.SharedBool fhit;
	public BehaviorDesigner.Runtime.SharedBool rhit;
	public BehaviorDesigner.Runtime.SharedBool lhit;

	Rigidbody rigibody;
	Transform carTransfrom;
	Vector3 vec;
	GTATriger trigerSave;
	float angleMove=0;


    public override void OnStart()
    {

		// OnUpdate relies on both cached references, so OnStart must run first.
		rigibody = carBody.Value.GetComponent<Rigidbody>();
		carTransfrom=carBody.Value.transform;

    }
    public override BehaviorDesigner.Runtime.Tasks.TaskStatus OnUpdate()
    {




		// Ramps by addSpeed per second without overshoot: from 0 with addSpeed 10 and a 0.02 s
		// frame it gains 0.2 per frame and reaches 10 after one second.
		nowSpeed.Value = Mathf.MoveTowards(nowSpeed.Value,maxSpeed.Value,addSpeed.Value*Time.deltaTime);
		vec  = nowSpeed.Value*carTransfrom.forward;
		// Keeps the current vertical velocity so gravity still acts.
		vec.y=rigibody.velocity.y;
		rigibody.velocity = vec;


		vec =  carTransfrom.InverseTransformPoint(target.Value.position);
		if(vec.z>=0){
			// A target at local (1,0,1) gives atan(1), about 0.785, which times steerSpeed 10 yaws
			// at 7.85 rad/s; a target at the car's own origin gives 0/0, and the NaN check skips
			// it.
			angleMove =Mathf.Atan(vec.x/vec.z);
			if(!float.IsNaN(angleMove)){
				rigibody.angularVelocity = new Vector3(0,Mathf.Atan(vec.x/vec.z)*steerSpeed.Value,0);
			}
		}else{
			// A target behind the car turns it at full steerSpeed in the positive yaw direction.
			rigibody.angularVelocity = new Vector3(0,steerSpeed.Value,0);
		}

		//碰撞处理
		if(fhit.Value || rhit.Value){
			rigibody.angularVelocity = new Vector3(0,-steerSpeed.Value,0);
		}
		if(lhit.Value){
			rigibody.angularVelocity = new Vector3(0,steerSpeed.Value,0);
		}




		Vector3 carPos = carTransfrom.position;
		Vector3 targetPos = target.Value.position;
		carPos.y = 0;
		targetPos.y = 0;
		// Distance is measured on the ground plane only, because both heights are zeroed.
		if(Vector3.Distance(carPos, targetPos)<=5){
			
			trigerSave = target.Value.GetComponent<GTATriger>();
			// Follows next until islast is set, then takes the transform of what GetConnnect()
			// returns.
			if(!trigerSave.islast){
				target.Value = trigerSave.next.transform;
			}else{
				target.Value = trigerSave.GetConnnect().transform;
			}
		}
		return  BehaviorDesigner.Runtime.Tasks.TaskStatus.Running;
    }
}
