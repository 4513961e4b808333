/*
 * Spawns the fire object from the "EffectPool" pool and points its FireEffect target at this
 * task's transform, or at a child named FirePoint when there is one, then succeeds at once.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("GTA")]
public class AddFireeffect : BehaviorDesigner.Runtime.Tasks.Action
{


    public BehaviorDesigner.Runtime.SharedGameObject fire;

    public override void OnStart()
    {
       
    }
    public override BehaviorDesigner.Runtime.Tasks.TaskStatus OnUpdate()
    {

		Transform nowTransform=PathologicalGames.PoolManager.Pools["EffectPool"].Spawn(fire.Value);
		nowTransform.GetComponent<FireEffect>().target = this.transform;
		if(transform.FindChild("FirePoint")){
			nowTransform.GetComponent<FireEffect>().target = transform.FindChild("FirePoint").transform;
		}
        return BehaviorDesigner.Runtime.Tasks.TaskStatus.Success;
      
    }
}
