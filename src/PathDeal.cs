/*
 * Editor tool that turns this object's CurvySpline children into chains of trigger objects for
 * pedestrians or traffic. Each generator first destroys the objects in roadList. For every spline
 * it then creates a GTARoad holder, spawns TRiger prefabs every creatDistance along the spline,
 * and links them into a closed loop through next and previous, marking the first and last. The
 * traffic version also links each road's last trigger to the first triggers of the roads that
 * follow it, found through TrafficPointInfo. Other actions strip TrafficPointInfo components or
 * drop control points onto the ground.
 */
using UnityEngine;
using System.Collections.Generic;

public class PathDeal : MonoBehaviour
{
    /// <summary>
    /// Every generated road holder is added here, so ClearRoad and the next generation can destroy
    /// it.
    /// </summary>
    public List<GameObject> roadList;

    void Start()
    {

    }

    void Update()
    {

    }

    /// <summary>
    /// 清除组件
    /// </summary>
    [ContextMenu("清除")]
    public void ClearsRoad()
    {
        // Only active children are searched. Only the components are removed, not their
        // GameObjects. CreatCarTrigger reads TrafficPointInfo, so it must run before this.
        TrafficPointInfo[] triggers = transform.GetComponentsInChildren<TrafficPointInfo>();
        for (int i = 0; i < triggers.Length; i++)
        {
            DestroyImmediate(triggers[i]);
        }
    }

    /// <summary>
    /// 清除已创建的触发器
    /// </summary>
    [ContextMenu("清除触发器")]
    public void ClearRoad()
    {
        // DestroyImmediate is used because these actions run from the context menu in edit mode,
        // where Destroy cannot be used.
        for (int i = 0; i < roadList.Count; i++)
        {
            DestroyImmediate(roadList[i]);
        }
        // Emptying the list afterwards drops references to the destroyed holders.
        roadList.Clear();
    }

    /// <summary>
    /// Spacing passed to MoveBy between consecutive triggers, and compared below with lengths from
    /// TFToDistance.
    /// </summary>
    public float creatDistance=5f;
    /// <summary>
    /// 创建行人触发器
    /// </summary>
    [ContextMenu("创建行人触发器")]
    public void CreatTrigger()
    {
        ClearRoad();
        // Each CurvySpline found under an active child becomes its own road, named NpcRoad_
        // followed by its index.
        CurvySpline[] cs = transform.GetComponentsInChildren<CurvySpline>();
        for (int j = 0; j < cs.Length; j++)
        {
            // distance is passed by ref to MoveBy, compared with 1 and fed to TFToDistance, so it
            // acts as a 0-to-1 spline parameter; MoveBy also updates direction.
            float distance = 0f;
            int direction = 1;
            int num = 0;
            //创建物体存放路线
            GameObject pathObj = new GameObject();
            pathObj.AddComponent<GTARoad>().points = new List<GTATriger>();
            roadList.Add(pathObj);
            pathObj.name = "NpcRoad_" + j;
            pathObj.transform.parent = transform;
            pathObj.transform.position = cs[j].transform.position;

            //创建第一个点
            GameObject first=(GameObject)Instantiate(Resources.Load("TRiger"));
            // Moving by 0 from parameter 0 places the first trigger at the start of the spline.
            first.transform.position = cs[j].MoveBy(ref distance, ref direction, 0, CurvyClamping.Clamp);
            first.transform.parent = pathObj.transform;
            first.tag = "NpcPoint";
            first.name = "p" + num;
            pathObj.GetComponent<GTARoad>().points.Add(first.GetComponent<GTATriger>());

            //创建下一个点
            GameObject temp = first;
            // isfrist marks the head of the loop; islast is set on the final trigger after the
            // loop.
            temp.GetComponent<GTATriger>().isfrist = true;
            temp.GetComponent<GTATriger>().belongRoad = pathObj.GetComponent<GTARoad>();
            // Each pass advances along the spline by creatDistance and appends one trigger linked
            // after temp. The loop always runs at least once, because distance starts at 0.
            while (distance < 1)
            {
                num++;
                GameObject obj = (GameObject)Instantiate(Resources.Load("TRiger"));
                obj.transform.position = cs[j].MoveBy(ref distance, ref direction, creatDistance, CurvyClamping.Clamp);
                obj.transform.parent = pathObj.transform;
                obj.name = "p" + num;
                obj.tag = "NpcPoint";
                pathObj.GetComponent<GTARoad>().points.Add(obj.GetComponent<GTATriger>());

                temp.GetComponent<GTATriger>().next = obj.GetComponent<GTATriger>();//上一个的下一个是obj
                obj.GetComponent<GTATriger>().previous = temp.GetComponent<GTATriger>();//obj的上一个是temp
                obj.GetComponent<GTATriger>().belongRoad = pathObj.GetComponent<GTARoad>();
                temp = obj;
                // Stops when less than creatDistance of spline length remains. On a 23-unit spline
                // with creatDistance 5, triggers land at 0, 5, 10, 15 and 20. The one at 20 has 3
                // left, so it moves to LastVisibleControlPoint and the loop ends.
                if (cs[j].TFToDistance(1) - cs[j].TFToDistance(distance) < creatDistance)
                {
                    obj.transform.position = cs[j].LastVisibleControlPoint.transform.position;

                    break;
                }
            }
            // Closes the chain: the last trigger's next is the first and the first's previous is
            // the last, so no link in the chain is left null.
            temp.GetComponent<GTATriger>().next = first.GetComponent<GTATriger>();
            first.GetComponent<GTATriger>().previous = temp.GetComponent<GTATriger>();
            temp.GetComponent<GTATriger>().islast = true;
        }
    }

    /// <summary>
    /// 创建交通触发器
    /// </summary>
    [ContextMenu("创建交通触发器")]
    public void CreatCarTrigger()
    {
        // Builds chains the same way as CreatTrigger, except the holders are named CarRoad_, the
        // triggers are tagged CarPoint, and each holder starts under its own spline.
        ClearRoad();
        CurvySpline[] cs = transform.GetComponentsInChildren<CurvySpline>();
        for (int j = 0; j < cs.Length; j++)
        {
            float distance = 0f;
            int direction = 1;
            int num = 0;


            GameObject pathObj = new GameObject();
            pathObj.AddComponent<GTARoad>().points = new List<GTATriger>();
            roadList.Add(pathObj);
            pathObj.name = "CarRoad_" + j;
            // Parenting under the spline lets the second pass find each spline's road with
            // GetComponentInChildren. The last loop moves the holders back under this object.
            pathObj.transform.parent = cs[j].transform;
            pathObj.transform.position = cs[j].transform.position;

            GameObject first = (GameObject)Instantiate(Resources.Load("TRiger"));
            first.transform.position = cs[j].MoveBy(ref distance, ref direction, 0, CurvyClamping.Clamp);
            first.transform.parent = pathObj.transform;
            first.tag = "CarPoint";
            first.name = "p" + num;
            pathObj.GetComponent<GTARoad>().points.Add(first.GetComponent<GTATriger>());

            GameObject temp = first;
            temp.GetComponent<GTATriger>().isfrist = true;
            temp.GetComponent<GTATriger>().belongRoad = pathObj.GetComponent<GTARoad>();

            while (distance < 1)
            {
                num++;
                GameObject obj = (GameObject)Instantiate(Resources.Load("TRiger"));
                obj.transform.position = cs[j].MoveBy(ref distance, ref direction, creatDistance, CurvyClamping.Clamp);
                obj.transform.parent = pathObj.transform;
                obj.name = "p" + num;
                obj.tag = "CarPoint";
                pathObj.GetComponent<GTARoad>().points.Add(obj.GetComponent<GTATriger>());

                temp.GetComponent<GTATriger>().next = obj.GetComponent<GTATriger>();//上一个的下一个是obj
                obj.GetComponent<GTATriger>().previous = temp.GetComponent<GTATriger>();//obj的上一个是temp
                obj.GetComponent<GTATriger>().belongRoad = pathObj.GetComponent<GTARoad>();
                temp = obj;
                if (cs[j].TFToDistance(1) - cs[j].TFToDistance(distance) < creatDistance)
                {
                    obj.transform.position = cs[j].LastVisibleControlPoint.transform.position;

                    break;
                }
            }
            temp.GetComponent<GTATriger>().next = first.GetComponent<GTATriger>();
            first.GetComponent<GTATriger>().previous = temp.GetComponent<GTATriger>();
            temp.GetComponent<GTATriger>().islast = true;
        }
        // This pass runs only after every road exists, so a road can link to roads built for later
        // splines.
        for (int k = 0; k < cs.Length; k++)
        {
            GTARoad myroad = (cs[k].transform).GetComponentInChildren<GTARoad>();
            // Each spline's last visible control point must carry TrafficPointInfo. Every entry in
            // nextSegments must sit under a spline that has a generated road, so that these
            // lookups find one.
            TrafficPointInfo tef = cs[k].LastVisibleControlPoint.GetComponent<TrafficPointInfo>();
            for (int l = 0; l < tef.nextSegments.Count; l++)
            {
                // The next segment's parent is its spline, and the road under that spline supplies
                // the trigger that becomes a branch target.
                myroad.GetLastTriger().connectTrigers.Add(tef.nextSegments[l].transform.parent.GetComponentInChildren<GTARoad>().GetFristTriger());
            }
        }
        // Moves the holders under this object after linking, giving the same layout CreatTrigger
        // produces.
        for (int j = 0;j<roadList.Count;j++)
        {
            roadList[j].transform.parent = transform;
        }
    }


    /// <summary>
    /// 对齐到地面
    /// </summary>
    [ContextMenu("对齐到地面")]
    public void SnapToGround()
    {
        // Only splines under active children are processed, and every control point of each is
        // handled.
        CurvySpline[] cs = transform.GetComponentsInChildren<CurvySpline>();
        for (int c = 0; c < cs.Length; c++)
        {
            for (int i = 0; i < cs[c].ControlPoints.Count; i++)
            {
                CurvySplineSegment point = cs[c].ControlPoints[i];
                Debug.Log(point.Distance);
                RaycastHit hit;
                // The ray starts at the control point and reaches up to 1000 units down. Ground
                // above the point is never hit, and points with nothing below them stay where they
                // are.
                if (Physics.Raycast(point.transform.position, Vector3.down, out hit, 1000))
                {
                    point.transform.position = hit.point;
                }
            }
        }
    }
}
