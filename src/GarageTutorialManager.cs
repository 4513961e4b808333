/*
 * Shows the garage tutorial step stored in NowTutorial and hides buttons for steps not reached
 * yet. Start shows list[now - 1] unless GarageTutorial{now} is already set, and LevelComplete sets
 * that flag so the step is not shown again.
 */
using UnityEngine;

public class GarageTutorialManager : MonoBehaviour
{
    public GameObject[] list;
    public int now;

    void Start()
    {
        now = PlayerPrefs.GetInt("NowTutorial", 1);


        if (PlayerPrefs.GetInt("GarageTutorial" + now, 0) == 0)
        {
            // now must be between 1 and list.Length, because step 1 maps to index 0.
            list[now - 1].SetActive(true);
        }

        NotificationCenter.DefaultCenter.AddObserver(this, "LevelComplete");

        if (now < 3)
        {
            GameObject.Find("GunButton").SetActive(false);
        }
        if (now == 2)
        {
            GameObject.Find("ManButton").SetActive(false);
        }
    }

    void LevelComplete(NotificationCenter.Notification note)
    {
        PlayerPrefs.SetInt("GarageTutorial" + now, 1);
    }
}
