/*
 * On entering an animator state, sends ChangeState with stateName to the animator's GameObject.
 * DontRequireReceiver keeps a missing handler from raising an error.
 */
using UnityEngine;

public class StateChange : StateMachineBehaviour
{
    public string stateName = string.Empty;

    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.gameObject.SendMessage("ChangeState", stateName, SendMessageOptions.DontRequireReceiver);
    }

    public override void OnStateMachineExit(Animator animator, int stateMachinePathHash)
    {

    }
}
