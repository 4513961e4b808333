/*
 * After a WinOver notification and a wait of delay seconds, activates target the first time this
 * level is won. It then marks Tutorial_Level{level} done and stores level + 1 as NowTutorial,
 * which the garage and level-intro managers read.
 */
using DG.Tweening;
using UnityEngine;

public class InGameTutorialManager : MonoBehaviour {
    public GameObject target;
    public int level =1;
    public float delay=0.5f;

	void Start () {
        NotificationCenter.DefaultCenter.AddObserver(this, "WinOver");
    }

    void WinOver()
    {
        DOVirtual.DelayedCall(delay, Do);
    }

    void Do()
    {
        if(PlayerPrefs.GetInt("Tutorial_Level" + level, 0) == 0)
        {
            PlayerPrefs.SetInt("Tutorial_Level" + level, 1);
            target.SetActive(true);
            PlayerPrefs.SetInt("NowTutorial", (level+1));
        }
    }
}
