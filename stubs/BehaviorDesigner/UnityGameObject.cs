// Stand-in for Behavior Designer's BehaviorDesigner.Runtime.Tasks.Unity.UnityGameObject namespace: src only names it in `using`.
namespace BehaviorDesigner.Runtime.Tasks.Unity.UnityGameObject
{
	internal static class NamespacePlaceholder { }
}
