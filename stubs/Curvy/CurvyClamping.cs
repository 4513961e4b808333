// Stand-in for Curvy (spline package): what a move does at the ends of a spline.
public enum CurvyClamping
{
	Clamp,
	Loop,
	PingPong
}
