/*
 * Declares a GTA-category behavior tree reference task carrying two shared variables, a GameObject
 * and a Transform, both marked InheritedField.
 */
using UnityEngine;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

namespace BehaviorDesigner.Samples
{
    [TaskIcon("ExternalBehaviorTreeIcon.png")]
    [TaskCategory("GTA")]
    public class PeopleTreeEx : BehaviorTreeReference
    {
        [InheritedField]
        public SharedGameObject Body;

        [InheritedField]
        public SharedTransform 战斗目标;
    }

}
