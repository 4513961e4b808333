/*
 * Resets the hero's weapon state and rebuilds the list of available guns. It destroys the held
 * gun, clears the IK target, then adds the key of each unlocked entry in the "Guns" schema to
 * gunList.
 */
using System.Collections.Generic;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using GameDataEditor;
using UnityEngine;
using UnityEngine.UI;

[TaskCategory ("GTA")]

public class HeroDataLoad:Action
{

public override void OnStart()
{

}

public SharedStringList gunList;
public SharedObject ik;
public SharedGameObject gun;

public override TaskStatus OnUpdate()
{
    if(gun.Value!=null)
    {
        // Unity delays the destroy until the end of the frame, and gun.Value still points at the
        // object afterwards.
        GameObject.Destroy(gun.Value);
    }
((ik.Value as SetIKPosition)).target=null;
    List<string> gunKeys= Main.Sington().GetKeysBySchema("Guns");
    gunList.Value.Clear();
    for(int i=0;i<gunKeys.Count;i++)
    {
        GDEGunsData data;
        GameDataEditor.GDEDataManager.DataDictionary.TryGetCustom<string, object, GDEGunsData>(gunKeys[i], out data);
        // The list is cleared first, so running this task twice lists each unlocked gun once.
        if(data.isunlcok)
        {
            gunList.Value.Add(data.Key);
        }
    }

return TaskStatus.Success;
}

}
