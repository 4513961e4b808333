/*
 * An ordered chain of GTATriger points. It tracks which points are active and reports each change
 * to GTAPathSystem, which adds the road to or removes it from its active set.
 */
#region

using System.Collections.Generic;
using UnityEngine;

#endregion

public class GTARoad : MonoBehaviour
{
    public List<GTATriger> points;
    public List<GTATriger> activePoints;

    public GTATriger GetFristTriger()
    {
        // Both end getters index the list directly, so an empty points list throws.
        return points[0];
    }

    public GTATriger GetLastTriger()
    {
        return points[points.Count - 1];
    }

    public void FreashActivePoints(GTATriger tpoint)
    {
        if (tpoint.isActive)
            activePoints.Add(tpoint);
        else
            activePoints.Remove(tpoint);


        GTAPathSystem.Single().FreashRoad(this);
    }

    public GTATriger GetNestTriger(Vector3 vec3)
    {
        // Linear scan for the point closest to vec3; on a tie the earlier point is kept.
        var mintrigger = points[0];

        for (var i = 1; i < points.Count; i++)
            if (Vector3.Distance(mintrigger.transform.position, vec3) >
                Vector3.Distance(points[i].transform.position, vec3))
                mintrigger = points[i];
        return mintrigger;
    }
}
