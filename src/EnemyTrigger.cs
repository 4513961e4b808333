/*
 * Watches a list of enemy objects and, once all of them are gone, starts its talk after delayTime
 * and disables itself.
 */
#region

using System.Collections.Generic;
using UnityEngine;

#endregion

public class EnemyTrigger : GTAEventTrigger
{
    public List<GameObject> list;

    private void Start()
    {
    }

    private void Update()
    {
        // Destroyed Unity objects compare equal to null, so the list shrinks as enemies are
        // destroyed.
        for (var i = 0; i < list.Count; i++)
            if (list[i] == null)
                list.RemoveAt(i);

        if (list.Count == 0)
        {
            Invoke("StartTalk", delayTime);
            gameObject.SetActive(false);
        }
    }
}
