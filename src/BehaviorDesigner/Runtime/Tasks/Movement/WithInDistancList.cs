/*
 * Condition that gathers candidate Transforms on start, either from a tag or from the objects
 * list. On each update it rebuilds objects as the candidates within magnitude of the agent's
 * position plus offset, optionally requiring line of sight. foundObject is set to each match in
 * turn, so it ends on the last match in candidate order and keeps its old value when nothing
 * matches.
 */
using UnityEngine;
using System.Collections.Generic;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;

namespace BehaviorDesigner.Runtime.Tasks.Movement
{
    [TaskCategory("Movement")]
    [TaskDescription("Check to see if the any object specified by the object list or tag is within the distance specified of the current agent.")]
    [HelpURL("http://www.opsive.com/assets/BehaviorDesigner/Movement/documentation.php?id=18")]
    [TaskIcon("Assets/Behavior Designer Movement/Editor/Icons/{SkinColor}WithinDistanceIcon.png")]
    public class WithInDistancList : Conditional
    {
        [Tooltip("Should the 2D version be used?")]
        public bool usePhysics2D;
        [Tooltip("The distance that the object needs to be within")]
        public SharedFloat magnitude;
        [Tooltip("If true, the object must be within line of sight to be within distance. For example, if this option is enabled then an object behind a wall will not be within distance even though it may be physically close to the other object")]
        public SharedBool lineOfSight;
        [Tooltip("The offset relative to the pivot position")]
        public SharedVector3 offset;
        [Tooltip("An array of objects to check to see if they are within distance")]
        public SharedTransformList objects;
        [Tooltip("If the object list is null then find the potential objects based off of the tag")]
        public SharedString objectTag;
        [Tooltip("The object variable that will be set when a object is found what the object is")]
        public SharedTransform foundObject;

        // debug
        public Color color;

        private List<Transform> tagGameobjects;

        private float sqrMagnitude;

        public override void OnAwake()
        {
            // The square is taken once at awake, so OnUpdate can compare squared lengths without a
            // square root, and a later change to magnitude does not alter the threshold. Example:
            // magnitude 5 gives 25.
            sqrMagnitude = magnitude.Value * magnitude.Value;
        }

        public override void OnStart()
        {
            // The tag finds the candidates; without it the objects first given are the candidates.
            if (!string.IsNullOrEmpty(objectTag.Value))
            {
                // The tag branch runs on every start, so objects tagged since the previous start
                // become candidates.
                GameObject[] gameobjects = GameObject.FindGameObjectsWithTag(objectTag.Value);
                tagGameobjects = new List<Transform>();

                // objects is given an empty list so that the null check in OnUpdate passes and the
                // matches have somewhere to go.
                objects.Value = new List<Transform>();
                for (int i = 0; i < gameobjects.Length; ++i)
                {
                    tagGameobjects.Add(gameobjects[i].transform);
                }
            }
            else if (tagGameobjects == null && objects.Value != null)
            {
                // objects then gets a new list for the matches, so the candidates are kept.
                tagGameobjects = objects.Value;
                objects.Value = new List<Transform>();
            }
        }
        
        public override TaskStatus OnUpdate()
        {
            if (transform == null || objects.Value == null)
            {
                return TaskStatus.Failure;
            }
            objects.Value.Clear();

            Vector3 direction;
            for (int i = 0; i < tagGameobjects.Count; ++i)
            {
                // Distance is measured from the agent's pivot shifted by offset in world axes, not
                // rotated with the agent.
                direction = tagGameobjects[i].position - (transform.position+offset.Value);

                // The comparison is strict: with a threshold of 25, a candidate 4 units away (16)
                // matches, while one exactly 5 units away (25) does not.
                if (Vector3.SqrMagnitude(direction) < sqrMagnitude)
                {
                    if (lineOfSight.Value)
                    {
                        // A non-null result from MovementUtility.LineOfSight counts as in sight,
                        // and only then is the candidate recorded.
                        if (MovementUtility.LineOfSight(transform, offset.Value, tagGameobjects[i], usePhysics2D, -1) != null)
                        {
                            foundObject.Value = tagGameobjects[i];
                            // objects is cleared every tick, so it holds this tick's matches.
                            objects.Value.Add(tagGameobjects[i]);
                        }
                    }
                    else
                    {
                        foundObject.Value = tagGameobjects[i];
                        
                        objects.Value.Add(tagGameobjects[i]);
                    }
                   
                }
            }
            // Success means at least one match this tick.
            if (objects.Value.Count > 0)
                return TaskStatus.Success;
            else return TaskStatus.Failure;
        }

        public override void OnDrawGizmos()
        {
        }
    }
}
