using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;
using BehaviorDesigner.Runtime;


// (Fork modified) Allows you to add more Control Points (points upon which the spline will be created).
namespace BehaviorDesigner.Runtime.Tasks.Curvy
{
    /// <summary>
    /// Set spline Control Points
    /// </summary>
    [TaskDescription("Set spline Control Points")]
    [TaskCategory("Curvy")]
    [TaskIcon("CurvyIcon.png")]
    [RequiredComponent(typeof(CurvySpline))]
    [HelpURL("http://www.opsive.com/assets/BehaviorDesigner/documentation.php?id=65")]
    public class SetControlPoints : Action
    {

        [Tooltip("The Spline to address")]
        public SharedGameObject targetGameObject;
        [Tooltip("If false Control Points will be added")]
        public SharedBool replaceExisting;
        [Tooltip("Control Points position")]
        public SharedVector3[] controlPoints;

        /// <summary>
        /// Updates the task. Sets the control points for the spline.
        /// </summary>
        /// <returns>Task status.</returns>
        public override TaskStatus OnUpdate()
        {
            var targetGO = GetDefaultGameObject(targetGameObject.Value);
            if (targetGO)
            {
                var targetSpline = targetGO.GetComponent<CurvySpline>();
                if (targetSpline)
                {
                    if (replaceExisting.Value)
                    {
                        // Existing points are cleared only in replace mode; otherwise the new
                        // points are appended after the existing ones.
                        targetSpline.Clear();
                    }

                    for (int i = 0; i < controlPoints.Length; i++)
                    {
                        // Each Add is told not to refresh, so the spline is rebuilt once at the
                        // end rather than once per point.
                        targetSpline.Add(null, false).Position = controlPoints[i].Value;
                    }
                    // The refresh runs right away so that tasks later in the same tick, such as
                    // MoveAlongSplineConnection, see the new shape.
                    targetSpline.RefreshImmediately();

                    return TaskStatus.Success;
                }

            }

            // Failure means the GameObject is missing or lacks a CurvySpline.
            return TaskStatus.Failure;
        }

        /// <summary>
        /// Reset back to the starting values.
        /// </summary>
        public override void OnReset()
        {
            targetGameObject = null;
            replaceExisting = true;
        }
    }
}
