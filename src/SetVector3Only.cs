/*
 * Copies the chosen components into toSetVec3, taking each from setVec3 when useVec is true or
 * from nx, ny and nz otherwise, and leaves the other components as they were. Example: toSetVec3
 * (1, 2, 3) and setVec3 (7, 8, 9), with x and z chosen and useVec true, give (7, 2, 9).
 */
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

[TaskCategory("GTA")]
public class SetVector3Only : Action
{
    public SharedVector3 setVec3;
    public SharedVector3 toSetVec3;

    public SharedFloat nx;
    public SharedFloat ny;
    public SharedFloat nz;

    public bool x;
    public bool y;
    public bool z;

    public bool useVec = true;

    public override void OnStart()
    {

    }

    public override TaskStatus OnUpdate()
    {
        if (x)
        {
            if (useVec)
                toSetVec3.SetValue(new Vector3(setVec3.Value.x, toSetVec3.Value.y, toSetVec3.Value.z));
            else
                toSetVec3.SetValue(new Vector3(nx.Value, toSetVec3.Value.y, toSetVec3.Value.z));
        }
        // Each axis step reads toSetVec3 again after the previous SetValue, so components written
        // by earlier steps are kept.
        if (y)
        {
            if (useVec)
                toSetVec3.SetValue(new Vector3(toSetVec3.Value.x, setVec3.Value.y, toSetVec3.Value.z));
            else
                toSetVec3.SetValue(new Vector3(toSetVec3.Value.x, ny.Value, toSetVec3.Value.z));
        }
        if (z)
        {
            if (useVec)
                toSetVec3.SetValue(new Vector3(toSetVec3.Value.x, toSetVec3.Value.y, setVec3.Value.z));
            else
                toSetVec3.SetValue(new Vector3(toSetVec3.Value.x, toSetVec3.Value.y, nz.Value));
        }
        return TaskStatus.Success;
    }
}
