/*
 * Waits for the first touch on a named joystick or button, then unsubscribes and sends Dispose to
 * its own GameObject. Start subscribes OnTouch according to isJoy and isButton, and OnTouch
 * removes both subscriptions, so it runs only once.
 */
using UnityEngine;

public class ETTouchEvent : MonoBehaviour
{
    public string key;
    public bool isJoy;
    public bool isButton;
    public bool isPad;
    public GameObject target;

    void Start()
    {
        // When no object has the name in key, nothing is subscribed and OnTouch never runs.
        if (GameObject.Find(key) != null)
        {
            target = GameObject.Find(key);
            if (isJoy)
            {
                target.GetComponent<ETCJoystick>().onTouchStart.AddListener(OnTouch);
            }
            if (isButton)
            {
                target.GetComponent<ETCButton>().onPressed.AddListener(OnTouch);
            }
        }
    }

    void OnTouch()
    {
        if (isJoy)
        {
            target.GetComponent<ETCJoystick>().onTouchStart.RemoveListener(OnTouch);
        }
        if (isButton)
        {
            target.GetComponent<ETCButton>().onPressed.RemoveListener(OnTouch);
        }
        gameObject.SendMessage("Dispose");
    }

    void OnDisable()
    {

    }

    void Update()
    {

    }
}
