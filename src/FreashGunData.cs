/*
 * Reads the current ammo count from a variable on the gun's own BehaviorTree and stores it in
 * nowGunData.bullet. It then posts a "ChangeGunData" notification carrying that data, with this
 * task's transform as sender.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;

[TaskCategory ("GTA")]

public class FreashGunData:Action
{
    public SharedGameObject gun;
    public SharedGunData nowGunData;

    public override void OnStart()
    {
     
    }

    public override TaskStatus OnUpdate()
    {
        if(gun.Value==null)
        return TaskStatus.Failure;

        nowGunData.Value.bullet=(int)gun.Value.GetComponent<BehaviorTree>().GetVariable("弹药数").GetValue();
        NotificationCenter.DefaultCenter.PostNotification(transform, "ChangeGunData",nowGunData.Value);
        return TaskStatus.Success;
    }
}
