/*
 * Groups ChoosePoints so the player picks one. Start gives each point this parent, and the first
 * point entered disables its siblings and starts its own talk.
 */
#region

using System.Collections.Generic;
using UnityEngine;

#endregion

public class ChooseTrigger : GTAEventTrigger
{
    public List<ChoosePoint> list;

    private void Start()
    {
        for (var i = 0; i < list.Count; i++) list[i].SetChooseparent(this);
    }

    public void Choose(ChoosePoint point)
    {
        for (var i = 0; i < list.Count; i++)
            if (list[i] != point)
                list[i].gameObject.SetActive(false);
        point.StartTalk();
    }
}
