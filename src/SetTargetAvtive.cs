/*
 * On start, shows or hides in-game controls according to isActive. The land-out button and
 * ChangeGun are scaled to one or zero, and the land-in button is activated or deactivated. When
 * setPlayerrotation is set, it also turns the player to 180 degrees about Y and moves it to a
 * fixed position.
 */
using UnityEngine;

public class SetTargetAvtive : MonoBehaviour
{
    public bool isActive = true;

    public bool isChangeGun;
    public bool isLaninButton;
    public bool setPlayerrotation;
    public bool islandoutButton = true;

    void Start()
    {
        if (islandoutButton)
        {
            if (isActive)
            {
                GTAGameRule.Sington().ui.landoutButton.transform.localScale = Vector3.one;
            }
            else
            {
                GTAGameRule.Sington().ui.landoutButton.transform.localScale = Vector3.zero;
            }
        }

        if (isLaninButton)
        {
            GTAGameRule.Sington().ui.landInButton.SetActive(isActive);
        }

        if (isChangeGun)
        {
            if (isActive)
            {
                // Scaling to zero hides ChangeGun but keeps it active, so GameObject.Find can
                // still locate it on later runs.
                GameObject.Find("ChangeGun").transform.localScale = Vector3.one;
            }
            else
            {
                GameObject.Find("ChangeGun").transform.localScale = Vector3.zero;
            }
        }



        if (setPlayerrotation)
        {
            GTAGameRule.Sington().player.transform.eulerAngles = new Vector3(0, 180, 0);
            GTAGameRule.Sington().player.transform.position = new Vector3(413.3f, 10, 100.3f);
        }
    }


    void Update()
    {

    }
}
