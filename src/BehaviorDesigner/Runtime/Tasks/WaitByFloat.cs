/*
 * Each update subtracts the frame time from timeLeft and returns Running until it reaches zero or
 * below, then returns Success. Example: waitTime 0.05 with frames of 0.02 leaves 0.03, then 0.01,
 * then -0.01, so the third update succeeds; a zero or negative waitTime succeeds on the first
 * update.
 */
using UnityEngine;
using System;


using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

namespace BehaviorDesigner.Runtime.Tasks{
    /// <summary>
    /// Counts down a copy of the shared waitTime taken at each start, so every run waits the full time.
    /// </summary>
    [TaskDescription("Wait a specified amount of time. The task will return running until the task is done waiting. It will return success after the wait time has elapsed.")]
    [TaskIcon("{SkinColor}WaitIcon.png")]
    [HelpURL("http://www.opsive.com/assets/BehaviorDesigner/documentation.php?id=22")]
    public class WaitByFloat : Action
    {
        [Tooltip("The amount of time to wait")]
        public SharedFloat waitTime = 1.0f;

        private float timeLeft;

        public override void OnStart()
        {
            timeLeft = waitTime.Value;
        }

        public override TaskStatus OnUpdate()
        {
            timeLeft -= Time.deltaTime;
            if (timeLeft <= 0)
            {
                return TaskStatus.Success;
            }
            return TaskStatus.Running;
        }

        public override void OnReset()
        {
            // Restores the one-second default through SharedFloat's implicit conversion from
            // float.
            waitTime = 1.0f;
        }
    }
}
