/*
 * Starts DOTween tweens that move this object to a point closeDistance short of the target and
 * turn it about Y toward the target, then returns Success without waiting for them.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;
using DG.Tweening;
[TaskCategory("GTA")]
public class BD_MoveAndLookAtTarget : BehaviorDesigner.Runtime.Tasks.Action
{
	public bool targetLookAtMe= false;
	public BehaviorDesigner.Runtime.SharedTransform target;
	public float lookSpeed=200;
	public float moveSpeed=10;
	public float closeDistance=0.5f;
    public override BehaviorDesigner.Runtime.Tasks.TaskStatus OnUpdate()
    {

		// The goal lies on the line from the target toward this object, closeDistance from the
		// target; SetSpeedBased makes moveSpeed units per second.
		transform.DOMove (target.Value.position+ ((transform.position-target.Value.position).normalized*closeDistance), moveSpeed).SetSpeedBased ();
		transform.DOLookAt (target.Value.position,lookSpeed,  AxisConstraint.Y).SetSpeedBased ();
		if(targetLookAtMe){
			target.Value.DOLookAt (transform.position, lookSpeed, AxisConstraint.Y).SetSpeedBased ();
		}
		return BehaviorDesigner.Runtime.Tasks.TaskStatus.Success;
      
    }
}
