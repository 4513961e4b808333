/*
 * Measures how far the player drags the joystick or the free-look touch pad, and destroys its own
 * GameObject once the drag has gone far enough in one direction. OnMove adds each axis, scaled by
 * frame time, to r or l and to f or b, always as a positive amount.
 */
using UnityEngine;

public class MoveTest : MonoBehaviour
{
    public bool isjoy = true;
    public GameObject target;
    public bool ispad;
    public float f;
    public float b;
    public float l;
    public float r;

    void Start()
    {
        if (isjoy)
        {
            target = GameObject.Find("Joystick");
            target.GetComponent<ETCJoystick>().onMove.AddListener(OnMove);
        }

        if (ispad)
        {
            target = GameObject.Find("FreeLookTouchPad");
            target.GetComponent<ETCTouchPad>().onMove.AddListener(OnMove);
        }

    }

    void OnMove(Vector2 vec)
    {
        if (vec.x > 0)
        {
            r += vec.x * Time.deltaTime;
        }
        else
        {
            // Here vec.x is zero or negative, so subtracting it grows l. For example, vec.x = -0.5
            // with deltaTime 0.02 adds 0.01.
            l -= vec.x * Time.deltaTime;
        }
        if (vec.y > 0)
        {
            f += vec.y * Time.deltaTime;
        }
        else
        {
            b -= vec.y * Time.deltaTime;
        }
        if (isjoy)
        {
            // Joystick input finishes once any one direction passes 1; the touch pad below needs
            // 10.
            if (r > 1 || l > 1 || f > 1 || b > 1)
            {
                target.GetComponent<ETCJoystick>().onMove.RemoveListener(OnMove);
                Destroy(gameObject);
            }
        }
        if (ispad)
        {
            if (r > 10 || l > 10 || f > 10 || b > 10)
            {
                target.GetComponent<ETCTouchPad>().onMove.RemoveListener(OnMove);
                Destroy(gameObject);
            }
        }
    }
}
