/*
 * Main menu controller that opens the weapon, car and character showrooms and returns from them.
 * Awake activates all three showrooms, and Start hides the menu tween that matches
 * Loading.lasScene. The On* handlers hide ui, activate a showroom and call Move on the
 * GarageCarCameraCon of its current entry. Dark dims the two scene materials and Lightss restores
 * them, each over half a second. A BackMain notification posts ChangeMainCamera, shows ui again
 * and restores the materials.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenus : MonoBehaviour
{
    void Awake()
    {
        gun.gameObject.SetActive(true);
        man.gameObject.SetActive(true);
        garage.gameObject.SetActive(true);
    }

    private string sceneName;
    public Garage garage;
    public Arsenal gun;
    public CharacterGarage man;
    public Material[] scenes;
    public GameObject ui;

    void Start()
    {
        // At most one of these branches can match, since lasScene is compared with three different
        // names.
        if (Loading.lasScene == "Weapon")
        {
            UITween.HideTween("Gun");
        }
        if (Loading.lasScene == "Garage")
        {
            UITween.HideTween("Car");
        }
        if (Loading.lasScene == "People")
        {
            UITween.HideTween("Man");
        }
			

        NotificationCenter.DefaultCenter.AddObserver(this, "BackMain");
    }

    void BackMain(NotificationCenter.Notification note)
    {
        NotificationCenter.DefaultCenter.PostNotification(this, "ChangeMainCamera");
        ui.SetActive(true);
        Lightss();
    }

    void Update()
    {
    }

    public void Dark()
    {
        // Every RGB channel goes to 0.3 with alpha kept at 1; Lightss tweens back to full white.
        scenes[0].DOColor(new Color(0.3f, 0.3f, 0.3f, 1), 0.5f);
        scenes[1].DOColor(new Color(0.3f, 0.3f, 0.3f, 1), 0.5f);
    }

    public void Lightss()
    {
        scenes[0].DOColor(new Color(1, 1, 1, 1), 0.5f);
        scenes[1].DOColor(new Color(1, 1, 1, 1), 0.5f);
    }

    public void OnBack()
    {
        Loading.LoadScene("Cover", "Loading");
    }

    public void OnNext()
    {
        Loading.LoadScene("LevelSelect", "Loading");
    }

    public void OnGun()
    {
        ui.SetActive(false);
        gun.gameObject.SetActive(true);
        // gun.nowCar must be a valid index into gun.carShows, and that entry must carry
        // GarageCarCameraCon.
        gun.carShows[gun.nowCar].GetComponent<GarageCarCameraCon>().Move();
        Dark();
    }

    public void OnCar()
    {
        ui.SetActive(false);
        garage.gameObject.SetActive(true);
        garage.carShows[garage.nowCar].GetComponent<GarageCarCameraCon>().Move();
    }

    public void OnMan()
    {
        ui.SetActive(false);
        man.gameObject.SetActive(true);
        man.carShows[man.nowCar].GetComponent<GarageCarCameraCon>().Move();
        Dark();
    }

    void ShowOver()
    {
        Loading.LoadSceneNow(sceneName, "Loading2");
    }
}
