/*
 * Turns forward and side input into a desired velocity and a turn rate, keeping the vertical part
 * of the body's current Rigidbody velocity. In normal mode the side input turns the body; in gun
 * mode it strafes and the turn rate is zero. It only writes shared variables and does not move the
 * body.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using UnityEngine.UI;

[TaskCategory ("GTA")]
public class CharacterSpeedDeal : Action {

public SharedFloat fInpute;
public SharedFloat rInpute;
public SharedFloat runSpeed;
public SharedFloat angleSpeed;

public SharedVector3 vecSpeed;
public SharedVector3 rotateSpeed;

public SharedGameObject body;

public bool isGunMode;

private Rigidbody rigibody;

public override void OnStart ()
{
    rigibody=body.Value.GetComponent<Rigidbody>();
}

public override TaskStatus OnUpdate ()
{
    if(rigibody==null)
    return TaskStatus.Failure;

    vecSpeed.SetValue(rigibody.velocity);
    if(!isGunMode)
    {
    // Dropping the horizontal velocity keeps only y, such as gravity or a jump; with fInpute 1,
    // runSpeed 5 and a fall of -2 this gives forward*5 plus (0,-2,0).
    vecSpeed.SetValue(new Vector3(0,vecSpeed.Value.y,0));

    vecSpeed.SetValue(vecSpeed.Value+body.Value.transform.forward*fInpute.Value*runSpeed.Value);

    rotateSpeed.SetValue(new Vector3(0,rInpute.Value*angleSpeed.Value,0));
    }
    else
    {
    vecSpeed.SetValue(new Vector3(0,vecSpeed.Value.y,0));

    // Side input is scaled by runSpeed, not angleSpeed, so strafing matches running speed.
    vecSpeed.SetValue(vecSpeed.Value+body.Value.transform.forward*fInpute.Value*runSpeed.Value+body.Value.transform.right*rInpute.Value*runSpeed.Value);

    rotateSpeed.SetValue(new Vector3(0,0,0));
    }
    return TaskStatus.Success;
}

}
