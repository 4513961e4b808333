// Stand-in for the namespace Lang that EnemyCreat.cs names in a using directive (nothing in it is used).
namespace Lang
{
	internal static class LangPlaceholder
	{
	}
}
