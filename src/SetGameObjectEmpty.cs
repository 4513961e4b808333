/*
 * Clears the target on the SetIKPosition held in ik and nulls the shared GameObject. ik must hold
 * a SetIKPosition, or the as cast yields null.
 */
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

public class SetGameObjectEmpty : Action {

    public SharedGameObject gameObj;
    public SharedObject ik;

    public override void OnStart() {

    }

    public override TaskStatus OnUpdate() {
        (ik.Value as SetIKPosition).target = null;
        gameObj.Value = null;
        return TaskStatus.Success;
    }

}
