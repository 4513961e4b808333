using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// On a spline's control point: the control points of the splines that traffic goes on to.
/// </summary>
public class TrafficPointInfo : MonoBehaviour
{
	public List<CurvySplineSegment> nextSegments = new List<CurvySplineSegment>();
}
