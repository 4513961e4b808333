/*
 * A player-entry marker in a ChooseTrigger group. When an object tagged Player enters, the marker
 * reports itself to its parent, which keeps this marker and hides the others.
 */
#region

using UnityEngine;

#endregion

public class ChoosePoint : GTAEventTrigger
{
    private ChooseTrigger chooseParent;

    private Color color = Color.red;

    public float range = 10f;

    private void Start()
    {
        // The range value scales the object uniformly, so its trigger collider grows with it.
        transform.localScale = Vector3.one * range;
    }

    private void OnDrawGizmos()
    {
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
            chooseParent.Choose(this);
    }

    public void SetChooseparent(ChooseTrigger trigger)
    {
        chooseParent = trigger;
    }
}
