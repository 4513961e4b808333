/*
 * A waypoint linked to the next and previous points on its road, with side links in
 * connectTrigers. SetActive updates the owning road's active list, and switching off also clears
 * isCanuse.
 */
#region

using System.Collections.Generic;
using UnityEngine;

#endregion

public class GTATriger : MonoBehaviour
{
    public static bool debug = false;

    public GTATriger next;

    public GTATriger previous;

    public bool isfrist = false;

    public bool islast = false;

    public bool isActive = false;

    public bool isCanuse = false;

    public GTARoad belongRoad;

    public List<GTATriger> connectTrigers;

    public void SetActive(bool tacitve)
    {
        isActive = tacitve;

        belongRoad.FreashActivePoints(this);

        if (!isActive)
            isCanuse = false;
        else
            IsInCamera();
    }

    public void IsInCamera()
    {
    }

    public GTATriger GetConnnect()
    {
        // Integer Range excludes the upper bound, so any connected point can be returned; an empty
        // list makes the index throw.
        return connectTrigers[Random.Range(0, connectTrigers.Count)];
    }

    private void OnDrawGizmos()
    {
    }
}
