// Stand-in for Curvy (spline package): AlignToSpline, of which only the nested AlignMode is used.
using UnityEngine;

public class AlignToSpline : MonoBehaviour
{
	public enum AlignMode
	{
		Relative,
		Absolute
	}
}
