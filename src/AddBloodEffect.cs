/*
 * Spawns the bloodEffect object from the "EffectPool" pool and parents it to the body at the
 * body's origin, with a random yaw from 0 to 360 degrees, then succeeds in one tick.
 */
using UnityEngine;

public class AddBloodEffect : BehaviorDesigner.Runtime.Tasks.Action
{

    public BehaviorDesigner.Runtime.SharedGameObject bloodEffect;
	public BehaviorDesigner.Runtime.SharedGameObject body;


    public override void OnStart()
    {
       
    }
    public override BehaviorDesigner.Runtime.Tasks.TaskStatus OnUpdate()
    {

		Transform nowTransform=PathologicalGames.PoolManager.Pools["EffectPool"].Spawn(bloodEffect.Value);
		nowTransform.parent = body.Value.transform;
		nowTransform.localPosition = Vector3.zero;
		nowTransform.localEulerAngles=new Vector3(0,Random.Range(0,360),0);
        return BehaviorDesigner.Runtime.Tasks.TaskStatus.Success;
      
    }
}
