/*
 * Maps heightValue from 0 to 1 onto the camera's SmoothFollow height, spanning centerHeight minus
 * range to centerHeight plus range. Example: centerHeight 5, range 2 and heightValue 0.75 give 5 +
 * 0.25 × 2 × 2 = 6.
 */
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("GTA")]
public class SetLANVOZACameraHeight : Action {

    public SharedGameObject camera;
    public float centerHeight;
    public SharedFloat heightValue;
    public float range;

 
    public override void OnStart() {
        
    }

    public override TaskStatus OnUpdate() {
        camera.Value.GetComponent<SmoothFollow>().height = centerHeight + (heightValue.Value - 0.5f) * 2f * range;

        return TaskStatus.Success;
    }
}
