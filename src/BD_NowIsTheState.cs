/*
 * Succeeds when the Animator on body, or on this task's own GameObject when body is unset, is
 * currently in the named state on the given layer.
 */
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("GTA")]
public class BD_NowIsTheState : BehaviorDesigner.Runtime.Tasks.Conditional
{
	public BehaviorDesigner.Runtime.SharedString state;
	public BehaviorDesigner.Runtime.SharedInt layer;
	public BehaviorDesigner.Runtime.SharedGameObject body;

	Animator nowAnimator;

	public override void OnStart ()
	{
		
		
		// The Animator is resolved again on every start, so a changed body takes effect.
		Animator a = GetDefaultGameObject (body.Value).GetComponent<Animator> ();
		if (nowAnimator != a) {
			nowAnimator = a;
		}
	}
    public override BehaviorDesigner.Runtime.Tasks.TaskStatus OnUpdate()
    {

		// When no Animator is found, the result is Failure.
		if(nowAnimator==null){
			return BehaviorDesigner.Runtime.Tasks.TaskStatus.Failure;
		}
		// This tests the current state, so during a transition it matches the state being left.
		if(nowAnimator.GetCurrentAnimatorStateInfo(layer.Value).IsName(state.Value)){
			return BehaviorDesigner.Runtime.Tasks.TaskStatus.Success;
		}else{
			return BehaviorDesigner.Runtime.Tasks.TaskStatus.Failure;
		}

    }
}
