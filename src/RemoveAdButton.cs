/*
 * Shows the remove-ads button greyed out when the SDK reports interstitials are off. When they are
 * on, releasing the pointer over it opens the Shop scene.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class RemoveAdButton : MonoBehaviour,IPointerUpHandler
{
    // Use this for initialization
    void Start ()
    {
        if (!ZallalinSDK.Instance().isAdmobInterstitialOpen)
        {
            GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f, 1);
        }

    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (!ZallalinSDK.Instance().isAdmobInterstitialOpen)
        {
            return;
        }
        // The time scale persists across scene loads, so it is set back to 1 to keep the shop from
        // starting frozen if this was pressed while paused.
        Time.timeScale = 1;
        ChangeScene.StartChange("Shop", 2.0f);
    }

}
