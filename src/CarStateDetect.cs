/*
 * Succeeds when the shared car state equals any entry in detectList, scanning in order; an empty
 * list always gives Failure.
 */
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using BehaviorDesigner.Runtime.Tasks.Unity.UnityGameObject;

[TaskCategory("GTA")]
public class CarStateDetect : Conditional
{

	public SharedCarStateVariable nowState;
	public StateEnum.CarState[] detectList;

	public override TaskStatus OnUpdate()
	{
		for(int i = 0;i<detectList.Length;i++){
			if(nowState.Value==detectList[i]){
				return TaskStatus.Success;
			}
		}
		return TaskStatus.Failure;
	}
}
