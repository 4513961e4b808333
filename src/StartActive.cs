/*
 * Starts a stage. On Awake it disables every sibling except PlayerPosition and PlayerCarPosition,
 * and each time it is enabled it starts its talk after delayTime.
 */
#region

using UnityEngine;

#endregion

public class StartActive : GTAEventTrigger
{
    private void Awake()
    {
        for (var i = 0; i < transform.parent.childCount; i++)
            if (transform.parent.GetChild(i) != transform)
                if (transform.parent.GetChild(i).name != "PlayerPosition")
                    if (transform.parent.GetChild(i).name != "PlayerCarPosition")
                        transform.parent.GetChild(i).gameObject.SetActive(false);
    }

    private void OnEnable()
    {
        Invoke("StartTalk", delayTime);
    }
}
