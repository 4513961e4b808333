/*
 * Three Behavior Designer tasks that work on Curvy splines. FollowSpline places a GameObject on a
 * spline in OnStart, then advances it each OnUpdate by speed times frame time, optionally turning
 * it to the spline. Its current TF and direction persist in fields between ticks, so OnStart must
 * run first; if it finds no initialized spline, OnUpdate fails. GetNextCPoint reads a GTATriger
 * component on the target and picks its next or previous neighbour by direction and type.
 * IsInitialized succeeds once the cached spline reports itself initialized.
 */
using UnityEngine;
using FluffyUnderware.Curvy;
using BehaviorDesigner.Runtime.Tasks;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.ObjectDrawers;

namespace BehaviorDesigner.Runtime.Tasks.Curvy
{
    /// <summary>
    /// Moves a GameObject along a spline, tracking its place as a TF value plus a direction of 1 or
    /// -1.
    /// </summary>
    [TaskDescription("Moves a GameObject along a spline")]
    [HelpURL("http://www.opsive.com/assets/BehaviorDesigner/documentation.php?id=65")]
    [TaskCategory("Curvy")]
    [TaskIcon("CurvyIcon.png")]
    [RequiredComponent(typeof(CurvySplineBase))]
    public class FollowSpline : Action
    {
        [Tooltip("The GameObject to move")]
        public SharedGameObject targetGameObject;
        [Tooltip("The Spline or SplineGroup to address")]
        public SharedGameObject targetSpline;
        [Tooltip("Use a linear approximation (slightly faster) for position?")]
        public SharedBool FastInterpolation;
        [Tooltip("Set Orientation?")]
        public SharedBool setOrientation;
        [Tooltip("Use 2D Orientation (along z-axis only)?")]
        public SharedBool use2DOrientation;
        /// <summary>
        /// Read directly as TF when mode is Relative; otherwise OnStart converts it from a distance
        /// with DistanceToTF.
        /// </summary>
        [Tooltip("Initial Position (either TF or World Units, depending on Mode")]
        [FloatSlider(0, 1)]
        public SharedFloat Position;
        [Tooltip("Position Mode")]
        public AlignToSpline.AlignMode mode;
        [Tooltip("Clamping method")]
        public CurvyClamping clamping;
        [Tooltip("Speed in TF or World Units (depending on Mode)")]
        public SharedFloat speed;
        [Tooltip("Movement Mode")]
        public AlignToSpline.AlignMode moveMode;
        [Tooltip("The initial direction (1=Forward, -1=Backwards)")]
        public SharedInt direction;
        [Tooltip("Enable if you plan to dynamically add/remove Components")]
        public SharedBool @dynamic;
        [Tooltip("stores current TF")]
        public SharedFloat storeTF;
        [Tooltip("stores current Direction")]
        public SharedInt storeDirection;

        /// <summary>
        /// Set only in OnStart from targetSpline; while it is null or uninitialized, every OnUpdate
        /// returns Failure.
        /// </summary>
        private CurvySplineBase mSpline;
        private float mCurrentTF;
        private int mCurrentDir;
        private CurvySplineSegment mCurrentSegment;
        /// <summary>
        /// Position within mCurrentSegment, filled by TFToSegment; used only when dynamic is on.
        /// </summary>
        private float mCurrentLocalF;

        public override void OnStart ()
        {
            if ( !targetSpline.IsNone )
            {
                mSpline = targetSpline.Value.GetComponent<CurvySplineBase>();
            }

            if ( mSpline && mSpline.IsInitialized )
            {
                GameObject go = GetDefaultGameObject( targetGameObject.Value );
                if ( go )
                {
                    // For example, Position 0.5 gives TF 0.5 in Relative mode; in Absolute mode
                    // the same 0.5 is treated as a distance and turned into TF.
                    mCurrentTF = ( mode == AlignToSpline.AlignMode.Relative ) ? Position.Value : mSpline.DistanceToTF( Position.Value );
                    // Any value of zero or more becomes 1 and any negative becomes -1.
                    mCurrentDir = ( direction.Value >= 0 ? 1 : -1 );
                    if ( @dynamic.Value )
                    {
                        mCurrentSegment = mSpline.TFToSegment( mCurrentTF, out mCurrentLocalF );
                    }
                    go.transform.position = mSpline.Interpolate( mCurrentTF );
                    if ( setOrientation.Value )
                        DoOrientate( go );
                }
            }
        }

        public override TaskStatus OnUpdate ()
        {
            if ( !mSpline || !mSpline.IsInitialized )
                return TaskStatus.Failure;

            GameObject go = GetDefaultGameObject( targetGameObject.Value );
            if ( go )
            {
                // Snapshot taken before moving, so the return value can tell whether this tick
                // changed TF.
                float curTF = mCurrentTF;
                // update before Moving
                if ( @dynamic.Value )
                {
                    // Rebuilding TF from segment and local F keeps the object on the same segment
                    // even if the spline's segments changed since the last tick.
                    mCurrentTF = mSpline.SegmentToTF( mCurrentSegment, mCurrentLocalF );
                    DoMove( go );
                    mCurrentSegment = mSpline.TFToSegment( mCurrentTF, out mCurrentLocalF );
                }
                else
                    DoMove( go );

                // Written only when bound to a shared variable, so unbound outputs are left alone.
                if ( storeTF.IsShared )
                    storeTF.Value = mCurrentTF;
                if ( storeDirection.IsShared )
                    storeDirection.Value = mCurrentDir;

                // Running while TF moves; Success once a tick leaves TF unchanged, for instance
                // when speed is 0.
                return ( curTF != mCurrentTF ? TaskStatus.Running : TaskStatus.Success );

            }
            return TaskStatus.Failure;
        }

        /// <summary>
        /// The step is speed times Time.deltaTime, e.g. speed 0.2 at 0.05 s gives 0.01, read as TF
        /// in Relative and world units in Absolute. Each Move call updates mCurrentTF and
        /// mCurrentDir by reference, using the chosen clamping.
        /// </summary>
        private void DoMove ( GameObject go )
        {
            switch ( moveMode )
            {
                case AlignToSpline.AlignMode.Relative: // side-step Curvy here because we're working with TF only :)
                    // MoveFast uses the faster linear approximation named by the FastInterpolation
                    // tooltip.
                    if ( FastInterpolation.Value )
                        go.transform.position = mSpline.MoveFast( ref mCurrentTF, ref mCurrentDir, speed.Value * Time.deltaTime, clamping );
                    else
                        go.transform.position = mSpline.Move( ref mCurrentTF, ref mCurrentDir, speed.Value * Time.deltaTime, clamping );
                    break;
                case AlignToSpline.AlignMode.Absolute:
                    go.transform.position = mSpline.MoveBy( ref mCurrentTF, ref mCurrentDir, speed.Value * Time.deltaTime, clamping );
                    break;
            }
            // Orientation is refreshed after the move so it matches the new TF.
            if ( setOrientation.Value )
                DoOrientate( go );

        }

        private void DoOrientate ( GameObject go )
        {
            // LookRotation with Vector3.forward as forward and the tangent as up keeps rotation
            // about the z-axis only, with the object's up following the spline.
            if ( use2DOrientation.Value )
                go.transform.rotation = Quaternion.LookRotation( Vector3.forward, mSpline.GetTangentFast( mCurrentTF ) );
            else
                go.transform.rotation = mSpline.GetOrientationFast( mCurrentTF );
        }

        /// <summary>
        /// Position, FastInterpolation and use2DOrientation are not reset here.
        /// </summary>
        public override void OnReset ()
        {
            targetGameObject = null;
            targetSpline = null;
            setOrientation = false;
            mode = AlignToSpline.AlignMode.Relative;
            clamping=CurvyClamping.Loop;
            direction = 1;
            speed = 0;
            moveMode = AlignToSpline.AlignMode.Relative;
            @dynamic = false;
            storeDirection = null;
            storeTF = null;
        }
    }


    /// <summary>
    /// Finds the neighbouring Transform of the target through its GTATriger component and stores
    /// it; returns Failure when there is no neighbour to give.
    /// </summary>
    [TaskDescription("Gets a next Control Point or Segment GameObject")]
    [TaskCategory("Curvy")]
    [TaskIcon("CurvyIcon.png")]
    [HelpURL("http://www.opsive.com/assets/BehaviorDesigner/documentation.php?id=65")]
    [RequiredComponent(typeof(CurvySpline))]

    public class GetNextCPoint : Action
    {
        public enum GetCPointType
        { line, pingpong, loop };

        public GetCPointType type;

        [Tooltip("The Spline to address")]
        public SharedTransform target;

        /// <summary>
        /// True walks through next, false through previous; pingpong mode flips it at an end.
        /// </summary>
        public SharedBool dir;

        [Tooltip("Store the Control Point")]
        public SharedTransform storetransfrom;

        private Transform tran;

        public override TaskStatus OnUpdate ()
        {

            // Cleared first so a result from an earlier tick is never stored again.
            tran = null;
            GameObject go = target.Value.gameObject;
            if ( go ) {
                GTATriger cpcom = go.GetComponent<GTATriger>();
                if ( cpcom ) {
                    if ( dir.Value ) {
                        if ( type == GetCPointType.line ) {
                            // Line mode stops at the end: no neighbour, so the task returns
                            // Failure.
                            if ( cpcom.islast ) {
                                tran = null;
                            }
                            else
                                tran = cpcom.next.transform;
                        }
                        // Loop mode takes next in both branches.
                        if ( type == GetCPointType.loop ) {
                            if ( cpcom.islast ) {
                                tran = cpcom.next.transform;
                            }
                            else
                                tran = cpcom.next.transform;
                        }
                        if ( type == GetCPointType.pingpong ) {
                            // At the last point pingpong turns around: dir becomes false and
                            // previous is returned, so later ticks walk backwards.
                            if ( cpcom.islast ) {
                                dir.Value = false;
                                tran = cpcom.previous.transform;
                            }
                            else
                                tran = cpcom.next.transform;
                        }
                    }
                    else {
                        // Mirror of the forward case, using isfrist and previous.
                        if ( type == GetCPointType.line ) {
                            if ( cpcom.isfrist ) {
                                tran = null;
                            }
                            else
                                tran = cpcom.previous.transform;
                        }
                        if ( type == GetCPointType.loop ) {
                            if ( cpcom.isfrist ) {
                                tran = cpcom.previous.transform;
                            }
                            else
                                tran = cpcom.previous.transform;
                        }
                        if ( type == GetCPointType.pingpong ) {
                            // At the first point dir becomes true and next is returned, starting
                            // the forward walk again.
                            if ( cpcom.isfrist ) {
                                dir.Value = true;
                                tran = cpcom.next.transform;
                            }
                            else {
                                tran = cpcom.previous.transform;
                            }
                        }
                    }

                }

                // storetransfrom is written only on success and keeps its old value on Failure.
                if ( tran != null ) {
                    storetransfrom.Value = tran;
                    return TaskStatus.Success;
                }

            }
            return TaskStatus.Failure;
        }

        public override void OnReset ()
        {
            
        }


    }

    /// <summary>
    /// Condition that succeeds only once the spline on the given GameObject has finished
    /// initializing.
    /// </summary>
    [TaskDescription("Returns success when the Curvy Spline is fully loaded")]
    [HelpURL("http://www.opsive.com/assets/BehaviorDesigner/documentation.php?id=65")]
    [TaskCategory("Curvy")]
    [TaskIcon("CurvyIcon.png")]
    [RequiredComponent(typeof(CurvySplineBase))]
    public class IsInitialized : Conditional
    {
        [Tooltip("The Spline to address")]
        public SharedGameObject targetGameObject;

        private CurvySplineBase mSpline;
        /// <summary>
        /// The component is looked up once here; OnUpdate only polls its IsInitialized flag.
        /// </summary>
        public override void OnStart ()
        {
            GameObject go = GetDefaultGameObject( targetGameObject.Value );
            if ( go )
                mSpline = go.GetComponent<CurvySplineBase>();
        }

        public override TaskStatus OnUpdate ()
        {
            // Failure while the spline is missing or still loading, so a parent task can retry
            // each tick.
            if ( mSpline && mSpline.IsInitialized )
                return TaskStatus.Success;
            return TaskStatus.Failure;
        }

        public override void OnReset ()
        {
            base.GameObject = null;
        }
    }

    

}
