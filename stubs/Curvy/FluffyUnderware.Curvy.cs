// Stand-in for Curvy (spline package): only makes the namespace FluffyUnderware.Curvy exist (the Curvy types are global).
namespace FluffyUnderware.Curvy
{
	internal static class NamespacePlaceholder
	{
	}
}
