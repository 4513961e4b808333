/*
 * Moves body by speed, in units per second, using Rigidbody.MovePosition; with speed (0,0,5) and a
 * 0.02 s frame it moves 0.1 units.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;

[TaskCategory ("GTA")]

public class HeroMove:Action
{
    public SharedGameObject body;
    public SharedVector3 speed;
    private Rigidbody rigibody;
    public override void OnStart()
    {
        // The Rigidbody is cached once per start; OnUpdate fails if the body had none.
        rigibody=body.Value.GetComponent<Rigidbody>();
    }

    public override TaskStatus OnUpdate()
    {
        if(rigibody==null)
        return TaskStatus.Failure;

        rigibody.MovePosition(body.Value.transform.position+speed.Value*Time.deltaTime);
        return TaskStatus.Success;
    }

}
