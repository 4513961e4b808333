/*
 * Aims a shooter by moving an aiming point around a pivot. For a player, input orbits the point;
 * then the body turns on the ground plane to face it, the point's pitch is held between minLimit
 * and maxLimit, and the pitch is written to angle as a 0–1 style blend value. The aiming point is
 * reparented to this transform during the update.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;

[TaskCategory ("GTA")]

public class HeroShootViewDeal : Action
{
    public float speed=10;
    public SharedTransform aimingPointTarget;
    public SharedTransform originalPoint;

    public SharedFloat angle;

    public float maxLimit = 30;
    public float minLimit = -20;

    public string XAxis;
    public string YAxis;
    public SharedBool IsNpc;

    private Vector3 point1;
    private float angleSave;
    public override void OnStart()
    {

    }

    public override TaskStatus OnUpdate()
    {
        if (IsNpc.Value == false)
        {
            // Horizontal input yaws the point about the pivot's up axis; vertical input pitches it
            // about -right, so positive values raise it.
            aimingPointTarget.Value.RotateAround(originalPoint.Value.position, originalPoint.Value.up, ETCInput.GetAxis(XAxis) * speed * Time.deltaTime);
            aimingPointTarget.Value.RotateAround(originalPoint.Value.position, -originalPoint.Value.right, ETCInput.GetAxis(YAxis) * speed * Time.deltaTime); 
        }

        point1 = aimingPointTarget.Value.position;
        point1.y = transform.position.y;
        // Flattening to this object's height makes the body turn only about y.
        point1 = (point1 - transform.position).normalized;
        // Detaching the aiming point before turning stops it from turning with the body, which
        // would shift the aim; it is reattached right after.
        aimingPointTarget.Value.transform.parent = transform.parent;
        transform.forward = point1;
        aimingPointTarget.Value.transform.parent = transform;

        // Vector3.Angle is unsigned (0–180), so the sign is taken from whether the point is below
        // the pivot.
        angleSave = Vector3.Angle(transform.forward,aimingPointTarget.Value.position-originalPoint.Value.position);
        if (aimingPointTarget.Value.position.y < originalPoint.Value.position.y)
        {
            angleSave = -angleSave;
        }
        if (angleSave>maxLimit)
        {
            // The clamp puts the point straight ahead of the pivot at the same distance, rotates
            // it up to exactly the limit, then zeroes its local x so it stays in the body's
            // vertical plane.
            point1 = originalPoint.Value.position + originalPoint.Value.forward * Vector3.Distance(aimingPointTarget.Value.position, originalPoint.Value.position);
            aimingPointTarget.Value.position = point1;
            aimingPointTarget.Value.RotateAround(originalPoint.Value.position, -originalPoint.Value.right, maxLimit); 
            point1 = aimingPointTarget.Value.localPosition;
            point1.x = 0;
            aimingPointTarget.Value.localPosition = point1;
        }

        if (angleSave<minLimit)
        {
            point1 = originalPoint.Value.position + originalPoint.Value.forward * Vector3.Distance(aimingPointTarget.Value.position, originalPoint.Value.position);
            aimingPointTarget.Value.position = point1;
            aimingPointTarget.Value.RotateAround(originalPoint.Value.position, -originalPoint.Value.right, minLimit); 
            point1 = aimingPointTarget.Value.localPosition;
            point1.x = 0;
            aimingPointTarget.Value.localPosition = point1;
        }
        // Maps degrees to a blend value: 0° gives 0.5, 30° gives about 0.83, and -20° about 0.28.
        angleSave = angleSave * (1/90f) + 0.5f;
        angle.SetValue(angleSave);
        return TaskStatus.Success;
    }
}
