/*
 * Drives the car selection screen. Start builds a list of all Car records from game data,
 * instantiates a preview model for each under busSpace, selects the user's current car and then
 * hides the screen. The arrow buttons move nowCar, and FreashPage redraws the preview, lock
 * overlay, prices, and paint and wheel lists. Unlocking happens through a cash purchase or a
 * billed real-money purchase, which is answered in BuySucceeded.
 */
#region

using DarkTonic.MasterAudio;
using GameDataEditor;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

#endregion

public class Garage : ZallalinComponent
{
    public List<GDECarData> cars = new List<GDECarData>();
    public Transform busSpace;
    public Transform ccamera;

    public List<GameObject> carShows = new List<GameObject>();
    public int nowCar = 0;
    public GameObject rightButton;
    public GameObject leftButton;
    public Text carNeedMoney;
    public ItemListCtrl paintList;
    public ItemListCtrl wheelList;
    /// <summary>
    /// Tracks whether the CarLock overlay is showing, so the tween runs only when the lock state
    /// differs between pages.
    /// </summary>
    private bool isnowPageLock = false;

    private void Start()
    {
        // The overlay starts hidden, to match isnowPageLock being false.
        UITween.HideTween("CarLock");
        var allkeys = Main.Sington().GetKeysBySchema("Car");
        for (var i = 0; i < allkeys.Count; i++)
        {
            GDECarData gdecar;
            GameDataEditor.DictionaryExtensions.TryGetCustom(GameDataEditor.GDEDataManager.DataDictionary, allkeys[i],
                out gdecar);
            cars.Add(gdecar);
        }

        for (var i = 0; i < cars.Count; i++)
        {
            var temp = (GameObject) Instantiate(Resources.Load("ShowCar/" + cars[i].toshow));
            temp.transform.SetParent(busSpace, false);
            carShows.Add(temp);

            // If no record matches the user's car, nowCar stays 0.
            if (cars[i].Key == Main.Sington().GetUserData().nowcar.Key)
            {
                nowCar = i;
            }
        }

        FreashPage();
        // Observers are registered under the same names as the handler methods below.
        NotificationCenter.DefaultCenter.AddObserver(this, "ChangeColor");
        NotificationCenter.DefaultCenter.AddObserver(this, "ChangeWheel");
        gameObject.SetActive(false);
    }

    public void Play()
    {
        Main.Sington().GetUserData().nowcar = GetNowCar();
        Loading.LoadScene("LevelSelect", "Loading");
    }

    public GDECarData GetNowCar()
    {
        return cars[nowCar];
    }

    public void OnBack()
    {
        // A locked car cannot leave the screen as the user's car. The selection snaps back to the
        // saved car and the page redraws; an unlocked car is saved instead.
        if (!GetNowCar().isunlcok)
        {
            for (var i = 0; i < cars.Count; i++)
            {
                if (cars[i].Key == Main.Sington().GetUserData().nowcar.Key)
                {
                    nowCar = i;
                }
            }

            FreashPage();
        }
        else
        {
            Main.Sington().GetUserData().nowcar = GetNowCar();
        }

        NotificationCenter.DefaultCenter.PostNotification(this, "BackMain");
        gameObject.SetActive(false);
    }

    private void FreashPage()
    {
        // The arrows hide at the ends: with 5 cars, index 0 hides the left arrow and index 4 hides
        // the right.
        if (nowCar == 0)
            leftButton.SetActive(false);
        else
            leftButton.SetActive(true);

        if (nowCar == cars.Count - 1)
            rightButton.SetActive(false);
        else
            rightButton.SetActive(true);

        // Only the selected preview model stays visible.
        for (var i = 0; i < carShows.Count; i++) carShows[i].SetActive(false);

        carShows[nowCar].SetActive(true);

        if (cars[nowCar].isunlcok)
        {
            if (isnowPageLock)
            {
                UITween.HideTween("CarLock");
                isnowPageLock = false;
            }
        }
        else
        {
            if (!isnowPageLock)
            {
                UITween.ShowTween("CarLock");
                isnowPageLock = true;
            }
        }

        carNeedMoney.text = string.Empty + cars[nowCar].money;

        // The real-money price label is looked up by object name on each redraw.
        GameObject.Find("CarNeedRealMoneyText").GetComponent<Text>().text = "$" + GetNowCar().realmoney;
        paintList.CreatList(GetNowCar().paint_list);
        wheelList.CreatList(GetNowCar().wheel_list);

    }

    /// <summary>
    /// Answers ChangeColor and ChangeWheel from an item button: the shown car takes the button's
    /// item and each PartyBus repaints.
    /// </summary>
    private void ChangeColor(NotificationCenter.Notification note)
    {
        GetNowCar().nowpaint = ((ItemBuyButton) note.sender).data;
        NotificationCenter.DefaultCenter.PostNotification(this, "FreashPartyBusSurface");
    }

    private void ChangeWheel(NotificationCenter.Notification note)
    {
        GetNowCar().nowwheel = ((ItemBuyButton) note.sender).data;
        NotificationCenter.DefaultCenter.PostNotification(this, "FreashPartyBusSurface");
    }

    public void OnRealMoneyBuy()
    {
        ZallalinSDK.Instance().BillItem(this, GetNowCar().payKey);
    }

    /// <summary>
    /// A real-money purchase unlocks the car together with all of its paints and wheels.
    /// </summary>
    public override void BuySucceeded()
    {
        GetNowCar().isunlcok = true;

        for (var i = 0; i < GetNowCar().paint_list.Count; i++)
        {
            GetNowCar().paint_list[i].isunlcok = true;
        }

        for (var i = 0; i < GetNowCar().wheel_list.Count; i++)
        {
            GetNowCar().wheel_list[i].isunlcok = true;
        }

        FreashPage();
        MasterAudio.PlaySound("Buy");
    }

    public void BuyCar()
    {
        InfoWindowsCtrl.AddInfo(gameObject, "Do you wanna buy this vehical?", "BuyCarYes");
    }

    private void BuyCarYes()
    {
        // Paying with cash unlocks only the car. If money is short, the prompt offers GoShop
        // instead.
        if (Main.Sington().GetUserData().money >= cars[nowCar].money)
        {
            Main.Sington().GetUserData().money -= cars[nowCar].money;
            cars[nowCar].isunlcok = true;
            FreashPage();
            MasterAudio.PlaySound("Buy");
        }
        else
        {
            InfoWindowsCtrl.AddInfo(gameObject, "Not enough cash!\nDo you want to buy some?", "GoShop");
        }
    }

    public void GoWeapon()
    {
        ChangeScene.StartChange("Weapon", 2f);
    }

    public void GoPeople()
    {
        ChangeScene.StartChange("People", 2f);
    }

    private void GoShop()
    {
        ChangeScene.StartChange("Shop", 2f);
    }

    public void OnLeft()
    {
        nowCar--;
        // Both arrows clamp the index to the range 0 to cars.Count - 1 before redrawing.
        if (nowCar < 0) nowCar = 0;
        FreashPage();
    }

    public void OnRight()
    {
        nowCar++;
        if (nowCar == cars.Count) nowCar--;
        FreashPage();
    }

    private void Update()
    {
    }
}
