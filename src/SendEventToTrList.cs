using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("GTA")]
public class SendEventToTrList : Action {

    public SharedTransformList list;
    public SharedString eventName;

    public SharedVariable argument1;
    public SharedVariable argument2;
    public SharedVariable argument3;

    private BehaviorTree behaviorTree;

    public override void OnStart() {

    }

    /// <summary>
    /// The first argument that is unset decides how many arguments are sent. Later ones are
    /// ignored, so argument3 is never used unless 1 and 2 are set.
    /// </summary>
    public override TaskStatus OnUpdate() {

        if (argument1 == null || argument1.IsNone) {
            // An empty list sends nothing and still succeeds; a null list entry would throw.
            for (int i = 0; i < list.Value.Count; i++) {
                // Get the BehaviorTree. If the BehaviorTree isn't null then send the event.
                behaviorTree = list.Value[i].GetComponent<BehaviorTree>();
                // Entries without a BehaviorTree are skipped silently and do not make the task
                // fail.
                if (behaviorTree == null) {
                    continue;
                }
                behaviorTree.SendEvent(eventName.Value);
            }
        }
        else if (argument2 == null || argument2.IsNone) {
            for (int i = 0; i < list.Value.Count; i++) {
                // Get the BehaviorTree. If the BehaviorTree isn't null then send the event.
                behaviorTree = list.Value[i].GetComponent<BehaviorTree>();
                // Logs every receiver's name in the one-argument case only.
                Debug.Log(list.Value[i].name);
                if (behaviorTree == null) {
                    continue;
                }
               behaviorTree.SendEvent(eventName.Value, argument1.GetValue());
            }
        }
        else if (argument3 == null || argument3.IsNone) {
            for (int i = 0; i < list.Value.Count; i++) {
                // Get the BehaviorTree. If the BehaviorTree isn't null then send the event.
                behaviorTree = list.Value[i].GetComponent<BehaviorTree>();
                if (behaviorTree == null) {
                    continue;
                }
               behaviorTree.SendEvent(eventName.Value, argument1.GetValue(), argument2.GetValue());
            }
        }
        else {
            for (int i = 0; i < list.Value.Count; i++) {
                // Get the BehaviorTree. If the BehaviorTree isn't null then send the event.
                behaviorTree = list.Value[i].GetComponent<BehaviorTree>();
                if (behaviorTree == null) {
                    continue;
                }
             behaviorTree.SendEvent(eventName.Value.ToString(), argument1.GetValue(), argument2.GetValue(), argument3.GetValue());
            }
        }

        return TaskStatus.Success;
    }
}
