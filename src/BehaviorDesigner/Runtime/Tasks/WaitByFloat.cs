using UnityEngine;
using System;


using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

namespace BehaviorDesigner.Runtime.Tasks{
    /// <summary>
    /// Counts down the shared waitTime itself, so the variable ends at or below zero and the next
    /// run returns at once unless it is reset.
    /// </summary>
    [TaskDescription("Wait a specified amount of time. The task will return running until the task is done waiting. It will return success after the wait time has elapsed.")]
    [TaskIcon("{SkinColor}WaitIcon.png")]
    [HelpURL("http://www.opsive.com/assets/BehaviorDesigner/documentation.php?id=22")]
    public class WaitByFloat : Action
    {
        [Tooltip("The amount of time to wait")]
        public SharedFloat waitTime = 1.0f;

        public override void OnStart()
        {

        }

        public override TaskStatus OnUpdate()
        {
            waitTime.Value -= Time.deltaTime;
            // A wait of zero or less succeeds on the first tick.
            if (waitTime.Value <= 0)
            {
                return TaskStatus.Success;
            }
            return TaskStatus.Running;
        }

        public override void OnReset()
        {
            waitTime = 1.0f;
        }
    }
}
