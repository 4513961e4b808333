/*
 * Sets the FreeLookTouchPad control's swipe-in flag to the given value.
 */
using UnityEngine;

public class FireDealButton : MonoBehaviour
{
    public void TouchPadSwipe(bool value)
    {
        ETCInput.SetControlSwipeIn("FreeLookTouchPad", value);
    }
}
