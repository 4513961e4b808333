/*
 * Like a state check on this tree, but reads the state from a named variable on target's
 * BehaviorTree. A null target or a missing variable fails, and the missing case also logs this
 * object's name.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;

[TaskCategory ("GTA")]
public class HumanStateDetectFromOther:Conditional
{

    public SharedTransform target;
    public StateEnum.HumanState[] detectList;
    public string valueName;

    public override TaskStatus OnUpdate()
    {
        if(target.Value==null)
        return TaskStatus.Failure;

      if(target.Value.gameObject.GetComponent<BehaviorTree>().GetVariable(valueName)==null)
      {
          Debug.Log(transform.gameObject.name);
          return TaskStatus.Failure;
      }
        // The value is cast to int before the enum, so the variable must hold an int.
        StateEnum.HumanState state=(StateEnum.HumanState)(int)target.Value.gameObject.GetComponent<BehaviorTree>().GetVariable(valueName).GetValue();
        for (int i=0;i<detectList.Length;i++)
        {
            if(state==detectList[i])
            return TaskStatus.Success;
        }
      return TaskStatus.Failure;
    }

}
