// Stand-in for Curvy (spline package): a spline, here a polyline through its control points.
using System.Collections.Generic;
using UnityEngine;

// The control points are the CurvySplineSegment components on the spline's child objects, in child order,
// read afresh on every call, so the shape always follows the points. TF runs from 0 to 1, spread evenly
// over the segments: segment i (control point i to i + 1) of n covers TF i / n to (i + 1) / n.
public class CurvySpline : CurvySplineBase
{
	public List<CurvySplineSegment> ControlPoints {
		get {
			List<CurvySplineSegment> points = new List<CurvySplineSegment>();
			for ( int i = 0; i < transform.childCount; i++ )
			{
				CurvySplineSegment point = transform.GetChild( i ).GetComponent<CurvySplineSegment>();
				if ( point )
					points.Add( point );
			}
			return points;
		}
	}

	public CurvySplineSegment LastVisibleControlPoint {
		get {
			List<CurvySplineSegment> points = ControlPoints;
			return points.Count > 0 ? points[points.Count - 1] : null;
		}
	}

	public override bool IsInitialized {
		get { return ControlPoints.Count > 1; }
	}

	// Arc length of the whole spline.
	private float Length {
		get { return TFToDistance( 1 ); }
	}

	public void Clear ()
	{
		foreach ( CurvySplineSegment point in ControlPoints )
			DestroyImmediate( point.gameObject );
	}

	// Makes a control point on a new child object, after insertAfter, or at the end for null. It starts at
	// the spline's position. The shape is read from the points on every call, so refresh changes nothing.
	public CurvySplineSegment Add (CurvySplineSegment insertAfter, bool refresh)
	{
		List<CurvySplineSegment> points = ControlPoints;
		GameObject go = new GameObject();
		go.name = "CP" + points.Count;
		go.transform.SetParent( transform, false );
		CurvySplineSegment point = go.AddComponent<CurvySplineSegment>();
		if ( insertAfter )
		{
			// The points after insertAfter are re-attached so that they follow the new one in child order.
			for ( int i = points.IndexOf( insertAfter ) + 1; i < points.Count; i++ )
			{
				points[i].transform.parent = null;
				points[i].transform.parent = transform;
			}
		}
		return point;
	}

	// Nothing to do: every call reads the control points as they are.
	public void RefreshImmediately ()
	{
	}

	public override float DistanceToTF (float distance)
	{
		float[] distances;
		Vector3[] points = Points( out distances );
		int n = points.Length - 1;
		if ( distance <= 0 )
			return 0;
		if ( distance >= distances[n] )
			return 1;
		int i = 0;
		while ( distance > distances[i + 1] )
			i++;
		return ( i + ( distance - distances[i] ) / ( distances[i + 1] - distances[i] ) ) / n;
	}

	public float TFToDistance (float tf)
	{
		float[] distances;
		Vector3[] points = Points( out distances );
		float localF;
		int i = Locate( tf, points.Length - 1, out localF );
		return distances[i] * ( 1 - localF ) + distances[i + 1] * localF;
	}

	// The control point that starts the segment tf lies on, and how far along that segment (0..1) tf is.
	public override CurvySplineSegment TFToSegment (float tf, out float localF)
	{
		List<CurvySplineSegment> points = ControlPoints;
		return points[Locate( tf, points.Count - 1, out localF )];
	}

	// A segment that is no longer on the spline gives TF 0.
	public override float SegmentToTF (CurvySplineSegment segment, float localF)
	{
		List<CurvySplineSegment> points = ControlPoints;
		int i = points.IndexOf( segment );
		return i < 0 ? 0 : ( i + localF ) / ( points.Count - 1 );
	}

	public override Vector3 Interpolate (float tf)
	{
		float[] distances;
		Vector3[] points = Points( out distances );
		float localF;
		int i = Locate( tf, points.Length - 1, out localF );
		return points[i] * ( 1 - localF ) + points[i + 1] * localF;
	}

	// Moves by fDistance in TF units.
	public override Vector3 Move (ref float tf, ref int direction, float fDistance, CurvyClamping clamping)
	{
		tf = Clamped( tf + direction * fDistance, 1, ref direction, clamping );
		return Interpolate( tf );
	}

	public override Vector3 MoveFast (ref float tf, ref int direction, float fDistance, CurvyClamping clamping)
	{
		return Move( ref tf, ref direction, fDistance, clamping );
	}

	// Moves by distance in world units.
	public override Vector3 MoveBy (ref float tf, ref int direction, float distance, CurvyClamping clamping)
	{
		tf = DistanceToTF( Clamped( TFToDistance( tf ) + direction * distance, Length, ref direction, clamping ) );
		return Interpolate( tf );
	}

	public override Vector3 GetTangentFast (float tf)
	{
		float[] distances;
		Vector3[] points = Points( out distances );
		float localF;
		int i = Locate( tf, points.Length - 1, out localF );
		return ( points[i + 1] - points[i] ).normalized;
	}

	public override Quaternion GetOrientationFast (float tf)
	{
		return Quaternion.LookRotation( GetTangentFast( tf ), Vector3.up );
	}

	public Vector3 MoveConnection (ref CurvySpline spline, ref float tf, ref int direction, float fDistance, CurvyClamping clamping, int minMatchesNeeded, params string[] tags)
	{
		return MoveOverConnections( ref spline, ref tf, ref direction, fDistance, clamping, minMatchesNeeded, tags, false );
	}

	public Vector3 MoveConnectionFast (ref CurvySpline spline, ref float tf, ref int direction, float fDistance, CurvyClamping clamping, int minMatchesNeeded, params string[] tags)
	{
		return MoveOverConnections( ref spline, ref tf, ref direction, fDistance, clamping, minMatchesNeeded, tags, false );
	}

	public Vector3 MoveByConnection (ref CurvySpline spline, ref float tf, ref int direction, float distance, CurvyClamping clamping, int minMatchesNeeded, params string[] tags)
	{
		return MoveOverConnections( ref spline, ref tf, ref direction, distance, clamping, minMatchesNeeded, tags, true );
	}

	public Vector3 MoveByConnectionFast (ref CurvySpline spline, ref float tf, ref int direction, float distance, CurvyClamping clamping, int minMatchesNeeded, params string[] tags)
	{
		return MoveOverConnections( ref spline, ref tf, ref direction, distance, clamping, minMatchesNeeded, tags, true );
	}

	// Moves like Move (TF units) or MoveBy (world units). Past an end control point whose ConnectionTarget
	// is set and whose ConnectionTags hold at least minMatchesNeeded of tags, it carries on along the
	// target's spline from the target point: backwards when that is the spline's last point, else forwards.
	// Otherwise it clamps as asked.
	private static Vector3 MoveOverConnections (ref CurvySpline spline, ref float tf, ref int direction, float amount, CurvyClamping clamping, int minMatchesNeeded, string[] tags, bool worldUnits)
	{
		float length = worldUnits ? spline.Length : 1;
		float pos = ( worldUnits ? spline.TFToDistance( tf ) : tf ) + direction * amount;
		while ( pos < 0 || pos > length )
		{
			List<CurvySplineSegment> points = spline.ControlPoints;
			CurvySplineSegment end = pos > length ? points[points.Count - 1] : points[0];
			if ( !end.ConnectionTarget || Matches( end.ConnectionTags, tags ) < minMatchesNeeded )
				break;
			float over = pos > length ? pos - length : -pos;
			CurvySplineSegment target = end.ConnectionTarget;
			spline = target.Spline;
			length = worldUnits ? spline.Length : 1;
			direction = ( target == spline.LastVisibleControlPoint ) ? -1 : 1;
			float targetTF = spline.SegmentToTF( target, 0 );
			pos = ( worldUnits ? spline.TFToDistance( targetTF ) : targetTF ) + direction * over;
		}
		float clamped = Clamped( pos, length, ref direction, clamping );
		tf = worldUnits ? spline.DistanceToTF( clamped ) : clamped;
		return spline.Interpolate( tf );
	}

	// How many of tags are among the connection's tags.
	private static int Matches (List<string> connectionTags, string[] tags)
	{
		int count = 0;
		foreach ( string tag in tags )
			if ( connectionTags.Contains( tag ) )
				count++;
		return count;
	}

	// Brings a position (TF, or distance along a spline of that length) that went past an end back
	// onto 0..length: Clamp stops at the end, Loop wraps round, PingPong bounces back and flips direction.
	private static float Clamped (float pos, float length, ref int direction, CurvyClamping clamping)
	{
		if ( length <= 0 )
			return 0;
		switch ( clamping )
		{
			case CurvyClamping.Loop:
				return pos - (float)System.Math.Floor( pos / length ) * length;
			case CurvyClamping.PingPong:
				while ( pos < 0 || pos > length )
				{
					pos = pos < 0 ? -pos : 2 * length - pos;
					direction = -direction;
				}
				return pos;
			default:
				return System.Math.Clamp( pos, 0, length );
		}
	}

	// The control point positions, and the arc length from the start to each of them.
	private Vector3[] Points (out float[] distances)
	{
		List<CurvySplineSegment> controlPoints = ControlPoints;
		Vector3[] points = new Vector3[controlPoints.Count];
		distances = new float[controlPoints.Count];
		for ( int i = 0; i < points.Length; i++ )
		{
			points[i] = controlPoints[i].transform.position;
			if ( i > 0 )
				distances[i] = distances[i - 1] + Vector3.Distance( points[i - 1], points[i] );
		}
		return points;
	}

	// The segment (of n) that tf lies on, and how far along it (0..1) tf is.
	private static int Locate (float tf, int n, out float localF)
	{
		float f = System.Math.Clamp( tf, 0, 1 ) * n;
		int i = System.Math.Min( (int)f, n - 1 );
		localF = f - i;
		return i;
	}
}
