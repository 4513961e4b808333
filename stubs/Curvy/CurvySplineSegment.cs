// Stand-in for Curvy (spline package): a control point of a spline (a child object of the spline).
using System.Collections.Generic;
using UnityEngine;

public class CurvySplineSegment : MonoBehaviour
{
	// How the stand-in models a connection (host-settable): this control point, when it is the first or
	// last one of its spline, leads on to ConnectionTarget (a control point of another spline); the
	// MoveConnection calls follow it when enough of their tags are in ConnectionTags.
	public CurvySplineSegment ConnectionTarget;
	public List<string> ConnectionTags = new List<string>();

	// World position of the control point.
	public Vector3 Position {
		get { return transform.position; }
		set { transform.position = value; }
	}

	// Arc length from the start of the spline to this control point.
	public float Distance {
		get { return Spline.TFToDistance( Spline.SegmentToTF( this, 0 ) ); }
	}

	internal CurvySpline Spline {
		get { return transform.parent.GetComponent<CurvySpline>(); }
	}
}
