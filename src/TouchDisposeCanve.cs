/*
 * Shows a tutorial overlay that can freeze time and moves a named object under itself. After
 * keepTime seconds of unscaled time, a click puts that object back under its previous parent, sets
 * time scale to 1 and destroys the overlay.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class TouchDisposeCanve : MonoBehaviour {
    public float keepTime = 2;

    public int order = 2;

    public string target;

    int oldorder;
    public int times = 1;

    public GameObject bt;
    Transform lastParent;

    public bool SetTimescale = true;

    bool canDispose;

    // Use this for initialization
    void Start()
    {
        if (SetTimescale)
        {
            Time.timeScale = 0;
        }
        // The true argument makes the delay ignore timeScale; without it, a timeScale of 0 would
        // keep the delay from ever finishing.
        DOVirtual.DelayedCall(keepTime,CanDispose, true);
        if (target != string.Empty)
        {
            if (GameObject.Find(target) != null)
            {
                bt = GameObject.Find(target);
                lastParent = bt.transform.parent;
                bt.transform.SetParent(transform);
                bt.transform.localScale = Vector3.one;
            }
            else
            {
                Debug.Log("notarget");
            }
        }
    }

    /// <summary>
    /// Also puts the moved object back when the overlay is disabled or destroyed without going
    /// through Dispose.
    /// </summary>
    private void OnDisable()
    {
        if (bt != null)
        {
            bt.transform.SetParent(lastParent);
        }
    }

    void CanDispose()
    {
        canDispose = true;
    }

    void Dispose()
    {
        Time.timeScale = 1;
        if (bt != null)
        {
            bt.transform.SetParent(lastParent);
        }
        Destroy(gameObject);
    }

    // Update is called once per frame
    void Update () {
	    if (Input.GetMouseButtonDown(0)&&canDispose)
        {
            Dispose();
        }
	}
}
