// Stand-in for Curvy (spline package): builds clones of its source objects along a spline.
using System.Collections.Generic;
using UnityEngine;

public class SplinePathCloneBuilder : MonoBehaviour
{
	// The path the clones are placed along; when not set, the CurvySpline on the same object.
	public CurvySpline Spline;
	public GameObject[] Source = new GameObject[0];

	private List<GameObject> clones = new List<GameObject>();

	// Destroys the clones this builder made.
	public void Clear ()
	{
		for ( int i = 0; i < clones.Count; i++ )
			Destroy( clones[i] );
		clones.Clear();
	}

	// Rebuilds always (force only matters to the real package): one clone per control point, cycling
	// through Source, placed on the control point facing along the spline, parented under the builder.
	public void Refresh (bool force)
	{
		Clear();
		if ( !Spline )
			Spline = GetComponent<CurvySpline>();
		if ( Source.Length == 0 || !Spline.IsInitialized )
			return;
		List<CurvySplineSegment> points = Spline.ControlPoints;
		for ( int i = 0; i < points.Count; i++ )
		{
			GameObject clone = Instantiate( Source[i % Source.Length] );
			clone.transform.SetParent( transform );
			clone.transform.position = points[i].transform.position;
			clone.transform.rotation = Spline.GetOrientationFast( Spline.SegmentToTF( points[i], 0 ) );
			clones.Add( clone );
		}
	}
}
