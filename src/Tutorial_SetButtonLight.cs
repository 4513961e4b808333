/*
 * Highlights a named button for a tutorial step, either by raising its Canvas sorting order or by
 * moving it under par. After the button has been clicked times times, it is restored, time scale
 * is set to 1 and this object is destroyed. If no object with the target name exists, this object
 * destroys itself at once.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Tutorial_SetButtonLight : MonoBehaviour {

    public int order = 2;

    public string target;

    int oldorder;
    public int times = 1;

    public GameObject bt;
    public bool useSetParent;
    public Transform par;
    public bool setTimeScale;

    Transform lastParent;
    Vector3 saveposition;
    Vector3 oldapos;

	// Use this for initialization
	void Start () {
        // Without an assigned parent, the button is moved under this object.
        if(par==null)
        {
            par = transform;
        }
        if (GameObject.Find(target) != null)
        {
            bt = GameObject.Find(target);
            if (!useSetParent)
            {
                oldorder = bt.GetComponent<Canvas>().sortingOrder;
                bt.GetComponent<Canvas>().sortingOrder = order;
            }
            else
            {
                // SetParent keeps world placement, so the local scale is put back after the move
                // and the anchored position is saved for the restore.
                Vector3 lastScale = bt.transform.localScale;
                oldapos = bt.GetComponent<RectTransform>().anchoredPosition3D;
                lastParent = bt.transform.parent;
                bt.transform.SetParent(par);
                bt.transform.localScale = lastScale;
            }
            bt.GetComponent<Button>().onClick.AddListener(OnClick);

            if(setTimeScale)
            {
                Time.timeScale = 0;
            }
        }
        else
        {
            Destroy(gameObject);
        }
    }

    public void OnClick()
    {
        // With times at 2, the first click leaves 1 and the second click reaches 0 and restores
        // the button.
        times--;
        if (times <= 0)
        {
            if (!useSetParent)
            {
                bt.GetComponent<Canvas>().sortingOrder = oldorder;
            }
            else
            {
                bt.transform.SetParent(lastParent);
                bt.GetComponent<RectTransform>().anchoredPosition3D = oldapos;
            }
            // The listener is removed so that later clicks on the button no longer reach this
            // component after it is destroyed.
            bt.GetComponent<Button>().onClick.RemoveListener(OnClick);
            Time.timeScale = 1;
            Destroy(gameObject);
        }
    }

    // Update is called once per frame
    void Update () {
	
	}
}
