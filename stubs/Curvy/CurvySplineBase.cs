// Stand-in for Curvy (spline package): the spline base class; CurvySpline does the work.
using UnityEngine;

public abstract class CurvySplineBase : MonoBehaviour
{
	// True once the spline has a segment, i.e. at least two control points.
	public abstract bool IsInitialized { get; }

	public abstract float DistanceToTF (float distance);

	public abstract CurvySplineSegment TFToSegment (float tf, out float localF);

	public abstract float SegmentToTF (CurvySplineSegment segment, float localF);

	public abstract Vector3 Interpolate (float tf);

	public abstract Vector3 Move (ref float tf, ref int direction, float fDistance, CurvyClamping clamping);

	public abstract Vector3 MoveFast (ref float tf, ref int direction, float fDistance, CurvyClamping clamping);

	public abstract Vector3 MoveBy (ref float tf, ref int direction, float distance, CurvyClamping clamping);

	public abstract Vector3 GetTangentFast (float tf);

	public abstract Quaternion GetOrientationFast (float tf);
}
