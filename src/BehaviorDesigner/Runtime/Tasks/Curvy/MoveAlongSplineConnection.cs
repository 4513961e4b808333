using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.ObjectDrawers;
// (Fork modified) Updated version of Curvy's MoveAlongSplineConnection that allows the GameObject to travel
// along connections that follow similar tags. This allows for multiple GameObjects to travel along the same spline and have each GameObject
// follow different paths.
namespace BehaviorDesigner.Runtime.Tasks.Curvy
{
    /// <summary>
    /// Moves the GameObject along a spline
    /// </summary>
    [TaskDescription("Moves a GameObject along a spline using connections")]
    [TaskCategory("Curvy")]
    [TaskIcon("CurvyIcon.png")]
    [RequiredComponent(typeof(CurvySpline))]
    [HelpURL("http://www.opsive.com/assets/BehaviorDesigner/documentation.php?id=65")]
    public class MoveAlongSplineConnection : Action
    {
        [Tooltip("The GameObject to move")]
        public SharedGameObject targetGameObject;
        [Tooltip("The Spline to address")]
        public SharedGameObject targetSpline;
        [Tooltip("Use a linear approximation (slightly faster) for position?")]
        public SharedBool approximatePosition;
        [Tooltip("Initial TF")]
        [FloatSlider(0, 1)]
        public SharedFloat initialPosition;
        [Tooltip("Input Current TF")]
        public SharedFloat position;
        [Tooltip("Check to move independent from segment lengths")]
        public SharedBool moveByWorldUnits;
        [Tooltip("Speed in TF or Units per seconds")]
        public SharedFloat Speed;
        [Tooltip("Whether speed is forward or backward")]
        public SharedBool forward;
        [Tooltip("Clamping method")]
        public CurvyClamping clamping;
        [Tooltip("Set Orientation?")]
        public SharedBool setOrientation;
        [Tooltip("Store new TF")]
        public SharedFloat StoreResult;

        [Tooltip("Suffix to add to the tags if object is moving backwards")]
        public SharedString ReverseSuffix;
        [Tooltip("Array of tags to be added (besides current Spline name)")]
        public SharedString[] AdditionalTags;
        [Tooltip("Minimum matching tags needed to follow a connection")]
        public SharedInt minTagMatches;
        // (Code modifying action) Optional array to lower minTagMatches for specific splines
        public SharedGameObject[] lowerMinTagMatchesForSplines;

        private CurvySpline mSpline;//mSpline is the spline that is being used

        private float mTF;

        /// <summary>
        /// The action started executing. Cache the CurvySpline component.
        /// </summary>
        public override void OnStart()
        {
            if (!targetSpline.IsNone)
            {
                mSpline = targetSpline.Value.GetComponent<CurvySpline>();
            }
            if (mSpline)
            {
                mTF = (initialPosition.Value);
            }
        }

        /// <summary>
        /// Updates the task. Moves the GameObject along the spline.
        /// </summary>
        /// <returns>Task status.</returns>
        public override TaskStatus OnUpdate()
        {
            if (!mSpline || !mSpline.IsInitialized)
            {
                return TaskStatus.Failure;
            }
            var targetGO = GetDefaultGameObject(targetGameObject.Value);
            if (targetGO)
            {
                // Dir is read once per update, the move call may flip it at a connection, and it
                // is written back below so the next update keeps the new heading.
                var dir = Dir;//1 = forward, -1 = backward
                // A bound position overrides the TF each update, so an external variable can drive
                // or reset travel; when it is None, mTF carries on from the last update.
                if (!position.IsNone) { mTF = (position.Value); }//check if void
                Vector3 pos;

                // (Code modifying action) Add option to lower minTagMatches if travelling along specific splines
                int minMatches = minTagMatches.Value;
                // Lowering applies once per update even if the current spline appears several
                // times, e.g. minTagMatches 2 becomes 1. A result of 0 or less is passed on
                // unchanged.
                if(lowerMinTagMatchesForSplines.Length > 0)
                {
                    for(int i = 0; i < lowerMinTagMatchesForSplines.Length; i++)
                    {
                        // The comparison uses mSpline, which can change to a connected spline
                        // during travel, so the lower threshold follows whichever spline the
                        // object is on now.
                        if (!lowerMinTagMatchesForSplines[i].IsNone && lowerMinTagMatchesForSplines[i].Value == mSpline.gameObject)
                        {
                            minMatches--;
                            break;
                        }
                    }
                }

                //added # of tags matching to engage in this connection and then the array of tags to compare to
                string[] args = new string[AdditionalTags.Length + 1];
                for(int i = 0; i < AdditionalTags.Length; i++)
                {
                    // Slot 0 is kept for the spline name, so the extra tags are shifted up by one.
                    // With two extra tags the array holds three entries.
                    args[i + 1] = AdditionalTags[i].Value;
                }
                // Moving backward appends the suffix to the spline name, e.g. "Road" becomes
                // "RoadRev" with the default suffix, so reverse travel matches a different set of
                // connection tags. The name always comes from targetSpline, which is rewritten
                // below to the spline last travelled.
                args[0] = (dir > 0 ? targetSpline.Value.name : targetSpline.Value.name + ReverseSuffix.Value);


                //main method that moves the target object
                if (approximatePosition.Value)
                {
                    // mSpline is passed by reference, so after this call it may name the spline
                    // reached through a connection, and mTF is then a TF on that spline.
                    pos = moveByWorldUnits.Value ?
                        mSpline.MoveByConnectionFast(ref mSpline, ref mTF, ref dir, Speed.Value * Time.deltaTime, clamping, minMatches, args) :
                        mSpline.MoveConnectionFast(ref mSpline, ref mTF, ref dir, Speed.Value * Time.deltaTime, clamping, minMatches, args);
                }
                else
                {
                    pos = moveByWorldUnits.Value ?
                        mSpline.MoveByConnection(ref mSpline, ref mTF, ref dir, Speed.Value * Time.deltaTime, clamping, minMatches, args) :
                        mSpline.MoveConnection(ref mSpline, ref mTF, ref dir, Speed.Value * Time.deltaTime, clamping, minMatches, args);
                }


                if (setOrientation.Value)
                {
                   // Orientation is read from mSpline after the move, so it belongs to the spline
                   // the object ended on.
                   targetGO.transform.rotation = mSpline.GetOrientationFast(mTF);
                }
                // The TF is written back only when StoreResult is bound to a shared variable, so
                // an unbound field costs nothing.
                if (StoreResult.IsShared) { StoreResult.Value = (mTF); }
                Dir = dir;
                targetGO.transform.position = pos;
                // The spline handed on is stored back into the shared variable so the next update
                // and the next task continue on the new spline and build tags from its name.
                if (!targetSpline.IsNone) { targetSpline.Value = mSpline.gameObject; }
                return TaskStatus.Running;
            }

            return TaskStatus.Failure;
        }

        public int Dir
        {
            // An unset forward counts as forward. The setter below never writes to it, so with
            // forward None the direction always stays 1.
            get { return (forward.IsNone || forward.Value) ? 1 : -1; }
            set
            {
                bool b = value >= 0;
                // Zero counts as forward. The value is written only when it differs, so the shared
                // variable is not touched on updates without a change of direction.
                if (!forward.IsNone && b != forward.Value) { forward.Value = b; }
            }
        }

        /// <summary>
        /// Reset back to the starting values.
        /// </summary>
        public override void OnReset()
        {
            targetGameObject = null;
            targetSpline = null;
            Speed = 0.2f;
            forward = false;
            initialPosition = 0;
            position = 0;
            approximatePosition = false;
            clamping = CurvyClamping.Clamp;
            moveByWorldUnits = false;
            setOrientation = false;
            StoreResult = 0f;

            ReverseSuffix = "Rev";
            AdditionalTags = new SharedString[0];
            minTagMatches = 1;
            lowerMinTagMatchesForSplines = new SharedGameObject[0];

            this.mTF = 0;
        }
    }
}
