/*
 * Rewrites the source GameObject list of the SplinePathCloneBuilder on the target, either
 * replacing it or appending to it, then refreshes the builder. It does all its work in one update.
 * It returns Success whenever the target GameObject resolves, even if that object has no builder,
 * and Failure only when no GameObject is found. The builder is cleared before its sources change
 * in both modes.
 */
using UnityEngine;
using System.Collections.Generic;
using BehaviorDesigner.Runtime.Tasks;
using BehaviorDesigner.Runtime;

// (Fork modified) Allows you to add more source GameObjects to a SplinePathCloneBuilder. This allows you to pool Spline Followers.
namespace BehaviorDesigner.Runtime.Tasks.Curvy
{
    /// <summary>
    /// Set SplinePathCloneBuilder Source
    /// </summary>
    [TaskDescription("Set SplinePathCloneBuilder Source")]
    [TaskCategory("Curvy")]
    [TaskIcon("CurvyIcon.png")]
    [RequiredComponent(typeof(SplinePathCloneBuilder))]
    [HelpURL("http://www.opsive.com/assets/BehaviorDesigner/documentation.php?id=65")]
    public class SetCloneBuilderSource : Action
    {

        [Tooltip("The CloneBuilder to address")]
        public SharedGameObject targetGameObject;
        [Tooltip("If false Sources will be added")]
        public SharedBool replaceExisting;
        [Tooltip("Source GameObjects")]
        public SharedGameObject[] sources;

        /// <summary>
        /// Updates the task. Sets the source objects for the clone builder.
        /// </summary>
        /// <returns>Task status.</returns>
        public override TaskStatus OnUpdate()
        {
            var targetGO = GetDefaultGameObject(targetGameObject.Value);
            if (targetGO)
            {
                var targetBuilder = targetGO.GetComponent<SplinePathCloneBuilder>();
                if (targetBuilder)
                {
                    // Clear runs before either branch, so the builder is cleared whether sources
                    // are replaced or appended.
                    targetBuilder.Clear();
                    if (replaceExisting.Value)
                    {
                        // The new array is sized to the task's list, so an empty sources array
                        // leaves the builder with no sources. Shared entries with a null value are
                        // copied as null.
                        targetBuilder.Source = new GameObject[sources.Length];

                        for (int i = 0; i < sources.Length; i++)
                        {
                            targetBuilder.Source[i] = sources[i].Value;
                        }
                    }
                    else
                    {
                        // Copies the current Source into a list so entries can be appended. For
                        // example, 2 existing sources plus 3 task sources give 5, with the
                        // existing order kept and no duplicates removed.
                        List<GameObject> temp = new List<GameObject>(targetBuilder.Source);
                        for (int i = 0; i < sources.Length; i++)
                        {
                            temp.Add(sources[i].Value);
                        }
                        targetBuilder.Source = temp.ToArray();
                    }
                    // Called only after Source has its final contents.
                    targetBuilder.Refresh(true);
                }

                // Reached even when the builder component is missing, so a missing component still
                // reports Success.
                return TaskStatus.Success;
            }

            return TaskStatus.Failure;
        }

        /// <summary>
        /// Reset back to the starting values.
        /// </summary>
        public override void OnReset()
        {
            targetGameObject = null;
            // The default mode is replace. The sources array is not reset here.
            replaceExisting = true;
        }
    }
}
