/*
 * Activates the intro object for the stored NowTutorial step; steps 4 and above show nothing.
 */
using UnityEngine;

public class LevelIntoManager : MonoBehaviour
{
    public GameObject[] list;
    public int now;

    void Start()
    {
        now = PlayerPrefs.GetInt("NowTutorial", 1);
        if (now < 4)
        {
            list[now - 1].SetActive(true);
        }
    }
}
