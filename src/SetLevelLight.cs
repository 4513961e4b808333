/*
 * Runs once on start: disables the Page mask and makes Level_{level - 1} sort on its own and
 * receive raycasts, then destroys its GameObject. With level 1 it targets Level_0.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class SetLevelLight : MonoBehaviour {
    public int level = 1;
	void Start () {
        GameObject.Find("Page").GetComponent<Mask>().enabled = false;
        GameObject.Find("Level_" + (level-1)).AddComponent<GraphicRaycaster>();
        GameObject.Find("Level_" + (level - 1)).GetComponent<Canvas>().overrideSorting=true;
        Destroy(this.gameObject);
    }
}
