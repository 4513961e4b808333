/*
 * Writes speed values for animation. nowSpeed is the input-based speed runspeed*finput, not the
 * measured one, and nowHSpeed is the vertical velocity.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;

[TaskCategory ("GTA")]

public class GetNowInfoToAnimator : Action
{

    public SharedFloat finput;
    public SharedFloat runspeed;

    public SharedVector3 vecSpeed;

    public SharedFloat nowSpeed;
    public SharedFloat nowHSpeed;
    public bool GunMode;
public SharedFloat nowXSpeed;
public SharedFloat nowZSpeed;

    public override TaskStatus OnUpdate()
    {
        nowSpeed.SetValue(runspeed.Value*finput.Value);
        nowHSpeed.SetValue(vecSpeed.Value.y);
        if (GunMode)
        {
            // Projecting onto the own right and forward axes gives local strafe and forward
            // speeds: facing world z with velocity (3,0,4) gives X 3, Z 4.
            nowXSpeed.SetValue(Vector3.Dot(transform.right,vecSpeed.Value));
            nowZSpeed.SetValue(Vector3.Dot(transform.forward,vecSpeed.Value));
        }

        return TaskStatus.Success;
    }

}
