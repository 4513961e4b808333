/*
 * On each update hands the message name and payload to NotificationCenter.DefaultCenter, with the
 * task's own Transform as sender, then returns Success.
 */
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("GTA")]
public class PostNotification : Action {

    public SharedString messName;
    public SharedObject sendObj;


    public override void OnStart() {

    }

    public override TaskStatus OnUpdate() {
        NotificationCenter.DefaultCenter.PostNotification(transform, messName.Value, sendObj.Value);

        return TaskStatus.Success;
    }
}
