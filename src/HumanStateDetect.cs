/*
 * Succeeds when nowState equals any entry in detectList; an empty list always fails.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory ("GTA")]
public class HumanStateDetect:Conditional
{

    public SharedHumanState nowState;
    public StateEnum.HumanState[] detectList;

    public override TaskStatus OnUpdate()
    {
        for (int i=0;i<detectList.Length;i++)
        {
            if(nowState.Value==detectList[i])
            return TaskStatus.Success;
        }
      return TaskStatus.Failure;
    }

}
