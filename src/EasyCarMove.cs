/*
 * Drives a car body along a chain of waypoints. Each tick it eases the speed toward maxSpeed,
 * steers toward the current target, moves to the next waypoint when close, and spins the wheels.
 * It always returns Running, so it keeps going until the tree stops it.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;

[TaskCategory ("GTA")]
public class EasyCarMove : Action
{

public SharedGameObject carBody;
public SharedTransform target;
public SharedFloat maxSpeed=10;
public SharedFloat addSpeed=10;
public SharedFloat nowSpeed=0;
public SharedFloat steerSpeed=10;
public SharedTransformList wheels;

private Rigidbody rigibody;
private Transform carTransfrom;
private Vector3 vec;
private GTATriger trigerSave;
private float angleMove;

public override void OnStart()
{
    rigibody=carBody.Value.GetComponent<Rigidbody>();
    carTransfrom = carBody.Value.transform;
}

public override TaskStatus OnUpdate()
{
    //和目标保持一个速度行驶
    nowSpeed.Value = Mathf.MoveTowards(nowSpeed.Value,maxSpeed.Value,addSpeed.Value * Time.deltaTime);
    vec=nowSpeed.Value * carTransfrom.forward;
    // Keeps the Rigidbody's own vertical speed so gravity still acts.
    vec.y = rigibody.velocity.y;
    rigibody.velocity = vec;
    //转向目标点
vec = carTransfrom.InverseTransformPoint(target.Value.position);
// A target ahead (local z >= 0) is steered toward in proportion to its angle: local (1,0,1) gives
// atan(1) ≈ 0.785 rad, times steerSpeed 10, so 7.85 rad/s about y.
if (vec.z >= 0)
{
    angleMove = Mathf.Atan(vec.x / vec.z);
    // The value is NaN when x and z are both 0, which would corrupt the Rigidbody, so that case
    // leaves the angular velocity unchanged.
    if(!float.IsNaN(angleMove))
    {
     rigibody.angularVelocity= new Vector3(0,Mathf.Atan(vec.x / vec.z) * steerSpeed.Value,0);
    }
}
else
{
   // A target behind the car gives a fixed turn at steerSpeed, always in the same direction.
   rigibody.angularVelocity= new Vector3(0,steerSpeed.Value ,0);
}
        //更换目标点
    Vector3 offpath=carTransfrom.position;
    Vector3 vtarget=target.Value.position;

    offpath.y=0;
    vtarget.y=0;

    // Height is zeroed first, so the 5-unit switch radius is measured on the ground plane only.
    if( Vector3.Distance(offpath,vtarget)<=5)
    {
        trigerSave=target.Value.GetComponent<GTATriger>();
        if(!trigerSave.islast)
        {
            target.Value = trigerSave.next.transform;
        }
        else
        {
            target.Value = trigerSave.GetConnnect().transform;
        }
    }
    //轮子旋转
    for (int i=0;i<wheels.Value.Count;i++)
    {
    // Each wheel turns about its local x by nowSpeed*100 degrees per second.
    wheels.Value[i].Rotate(nowSpeed.Value*100*Time.deltaTime,0,0);
    }
    return TaskStatus.Running;
}

}
