/*
 * Runs one level of the game. Start loads the level and the chosen character, sets the player's
 * stats from saved user data, points the follow camera at the player and subscribes to level
 * notifications. Update moves the timer and posts GameOver when time runs out or when the player
 * or car drops below height 3. Getting into a car takes two steps: LandInCar starts a camera fade,
 * and LandInCarOver runs 0.5 s later to hand control to the car found through the last
 * EnterNewLand notification; LandOutCar and LandOutCarOver reverse this. The fail flag, set by
 * GameOver, blocks the win flow in LevelComplete, which freezes time and grants stars and money
 * through ShowWinUI.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DG.Tweening;
using PathologicalGames;
using DarkTonic.MasterAudio;
using BehaviorDesigner.Runtime;
using GameDataEditor;
public class GTAGameRule : MonoBehaviour {

    public SmoothFollow lanvozaCamera;
    public GameObject player;
	public GameObject car;
    /// <summary>
    /// True from LandInCarOver until LandOutCarOver; it decides whether the car or the player
    /// counts as the hero and whose height Update checks.
    /// </summary>
    public bool inCar;
    /// <summary>
    /// Set by EnterNewLand and cleared by ExitNewLand; LandInCarOver uses it to find the car, and
    /// LandOutCarOver reads it again.
    /// </summary>
    public LandTriger landTriger;
    /// <summary>
    /// Seconds left in the level, replaced from level data in Start unless editorMode is set;
    /// ShowWinUI compares what remains with the star thresholds.
    /// </summary>
    public float time = 180;
    public UICenter ui;
    /// <summary>
    /// Pool key of the NPC car replaced on entry, kept so LandOutCarOver can spawn the same kind
    /// again.
    /// </summary>
    public string nowCarPrefab;
    public bool editorMode;
    public bool InParkArea;
    /// <summary>
    /// Once true, Update stops its height checks and LevelComplete no longer opens the win screen.
    /// </summary>
    private bool fail;
    private static GTAGameRule mainSington;
    void Awake()
    {
        ZallalinSDK.Instance().ShowInterstisialAdmob(string.Empty);
        // Each instance that wakes overwrites the static reference, so Sington returns the most
        // recent one.
        mainSington = this;
    }
    // Use this for initialization
    void Start () {
        if (!editorMode)
        {
            // The prefab path is "Level/Level" plus the current level number, so level 3 loads
            // "Level/Level3".
            GameObject.Instantiate(Resources.Load("Level/Level" + Main.Sington().GetUserData().nowlevel));
            time = Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel).Time;
        }

        player = (GameObject)GameObject.Instantiate(Resources.Load("Player/" + Main.Sington().GetUserData().nowChar.Key));
        player.transform.position = GameObject.Find("PlayerPosition").transform.position;
        // When a car spawn point exists, it is moved under the player spawn point's parent and
        // hidden, and LoadCar spawns the car there 0.5 s later.
        if (GameObject.Find("PlayerCarPosition")) {
            GameObject.Find("PlayerCarPosition").transform.parent = GameObject.Find("PlayerPosition").transform.parent;
            GameObject.Find("PlayerCarPosition").transform.localScale = Vector3.zero;
            Invoke("LoadCar", 0.5f);
        }

        GameObject.Find("PlayerPosition").transform.localScale = Vector3.zero;
        // The player faces along the spawn marker's up axis, not its forward axis.
        player.transform.forward = GameObject.Find("PlayerPosition").transform.up;
        Player_ExBt bt = player.GetComponent<Player_ExBt>();
        
        // Each stat is read from the list entry at the character's current upgrade level, so
        // nowHpLevel 2 reads hp[2]; the same hp value sets current and maximum health, so the
        // player starts at full health.
        bt.拳头攻击力 = Main.Sington().GetUserData().nowChar.power[Main.Sington().GetUserData().nowChar.nowPowerLevel].value;
        bt.生命值 = Main.Sington().GetUserData().nowChar.hp[Main.Sington().GetUserData().nowChar.nowHpLevel].value;
        bt.最大生命值 = Main.Sington().GetUserData().nowChar.hp[Main.Sington().GetUserData().nowChar.nowHpLevel].value;
        bt.移动速度 = Main.Sington().GetUserData().nowChar.speed[Main.Sington().GetUserData().nowChar.nowSpeedLevel].value;
        bt.摄像机 = lanvozaCamera.gameObject;
        // LoadData runs only after all the stat fields and the camera are set.
        bt.LoadData();
        ui.head.sprite = Resources.Load<Sprite>("Head/" + Main.Sington().GetUserData().nowChar.headimage);
        lanvozaCamera.lookTarget = bt.瞄准点;
        lanvozaCamera.target = player.transform;
        lanvozaCamera.transform.position = (player.transform.position);
        lanvozaCamera.ChangeCameraByName("FightCamera");

		BehaviorDesigner.Runtime.GlobalVariables.Instance.SetVariableValue("Player",player);
        SetGunModeIsShow();
        // Each notification name matches a method of this class that receives it.
        NotificationCenter.DefaultCenter.AddObserver(this, "EnterNewLand");
        NotificationCenter.DefaultCenter.AddObserver(this, "ExitNewLand");
        NotificationCenter.DefaultCenter.AddObserver(this, "PlayerHpChange");
        NotificationCenter.DefaultCenter.AddObserver(this, "GameOver");
        NotificationCenter.DefaultCenter.AddObserver(this, "LevelComplete");

        Invoke("PlayMusic", 0.1f);
	}

    void PlayMusic() {
        MasterAudio.StartPlaylist("InGame");
    }
    public void AutuGetOutCar() {
        if (inCar) {
            LandOutCar();
        }
    }

    /// <summary>
    /// Matches only the object under control. In a car, only the car can match, and only when
    /// ignoreCar is false; on foot, only the player can match, unless ignorePlayer is true. With
    /// the default arguments, a call in a car with the car as obj returns false.
    /// </summary>
    public bool IsHeroObject(GameObject obj,bool ignoreCar  =true,bool ignorePlayer = false) {
        if (inCar)
        {
            if (!ignoreCar && obj == car) {
                return true;
            }
        }
        else {
            if (!ignorePlayer && obj == player)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Hides the ChangeGun control only when no gun under the Guns schema is unlocked; it returns
    /// at the first unlocked gun it finds.
    /// </summary>
    void SetGunModeIsShow() {
        List<string> gunKeys = Main.Sington().GetKeysBySchema("Guns");
        for (int i= 0; i < gunKeys.Count; i++) {
            GDEGunsData data;
            GDEDataManager.DataDictionary.TryGetCustom(gunKeys[i], out data);
            if (data.isunlcok) {
                return;
            }
        }

        ETCInput.SetControlVisible("ChangeGun", false);
    }
    /// <summary>
    /// Spawns the user's current car from NPCPool at the car spawn point with auto culling turned
    /// off, then deactivates the player spawn marker. The local variable hides the car field, so
    /// this.car is not set here.
    /// </summary>
    void LoadCar() {
        Transform car = PoolManager.Pools["NPCPool"].Spawn(Main.Sington().GetUserData().nowcar.Key);
        car.GetComponent<CARNPC>().autoCull = false;
        car.GetComponent<CARNPC>().LoadData();
        car.position = GameObject.Find("PlayerCarPosition").transform.position;
        car.forward = GameObject.Find("PlayerCarPosition").transform.forward;
        GameObject.Find("PlayerPosition").SetActive(false);
    }
    void Update() {

        // In editor mode the timer counts up with no limit. Otherwise it counts down only while
        // above zero and posts GameOver in the frame it drops below zero; the check for time > 0
        // stops it from posting again.
        if (editorMode) {
            time += Time.deltaTime;
            ui.FreashTime(time);
        }
        else if (time > 0) {
            time -= Time.deltaTime;
            ui.FreashTime(time);
            if (time < 0) {
                NotificationCenter.DefaultCenter.PostNotification(this,"GameOver");
            }
        }
        // The get-out button's image is hidden while the player is inside the park area.
        if (InParkArea)
        {
            ui.landoutButton.GetComponent<Image>().enabled = false;
        }
        else
        {
            ui.landoutButton.GetComponent<Image>().enabled = true;
        }

        if (!fail)
        {
            if (inCar)
            {
                // Dropping below a world height of 3 counts as failure; fail is set first, so this
                // check posts GameOver only once.
                if (car.transform.position.y < 3)
                {
                    fail = true;
                    NotificationCenter.DefaultCenter.PostNotification(this,"GameOver");
                }
            }
            else
            {
                if (player.transform.position.y < 3)
                {
                    fail = true;
                    NotificationCenter.DefaultCenter.PostNotification(this,"GameOver");
                }
            }
        }
    }

    /// <summary>
    /// The swap is delayed 0.5 s to match the 0.5 s fade, so it happens while the screen is
    /// covered.
    /// </summary>
    public void LandInCar() {
        MasterAudio.PlaySound("Ride");
        lanvozaCamera.ChangeCameraByNameWithFade("Car", 0.5f, 0.5f);
        Invoke("LandInCarOver",0.5f);
    }

    public void LandInCarOver()
    {
        // If ExitNewLand cleared the trigger during the fade, the camera returns to FightCamera
        // and nothing else changes.
        if (landTriger == null)
        {
            lanvozaCamera.ChangeCameraByName("FightCamera");
            return;
        }
        // The root transform has no parent, so this sets the camera's parent to null and detaches
        // it.
        lanvozaCamera.transform.parent = lanvozaCamera.transform.root.parent;
        ui.landInButton.SetActive(false);
        ui.landoutButton.SetActive(true);
        GlobalVariables.Instance.SetVariableValue("Car", car);
        player.SetActive(false);
        inCar = true;
        // In replace mode, a drivable copy made from rePlaceTarget takes the place of the pooled
        // NPC car. The copy gets its hp, state and destroyTime, takes its position and heading,
        // and starts at rest, and the NPC goes back to the pool.
        if (landTriger.needReplance)
        {
            nowCarPrefab = landTriger.nowTarget;
            Transform car = GameObject.Instantiate(landTriger.rePlaceTarget).transform;
            this.car = car.gameObject;
            ReadBTValue(landTriger.transform.parent.gameObject, this.car);

            // If the replaced car's hp is zero or less, noDriver on the new car's tree is set to
            // false.
            if ((float)landTriger.transform.parent.gameObject.GetComponent<BehaviorDesigner.Runtime.BehaviorTree>().GetVariable("hp").GetValue() <= 0)
            {
                this.car.gameObject.GetComponent<BehaviorDesigner.Runtime.BehaviorTree>().SetVariableValue("noDriver", false);
            }
            GlobalVariables.Instance.SetVariableValue("Car", car.gameObject);
            car.transform.position = landTriger.transform.parent.position;
            car.transform.forward = landTriger.transform.parent.forward;
            PoolManager.Pools["NPCPool"].Despawn(landTriger.transform.parent);
            car.GetComponent<Rigidbody>().velocity = Vector3.zero;
            car.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
            lanvozaCamera.target = car;
        }
        else
        {
            // Without replacement, the trigger's parent object itself becomes the controlled car.
            this.car = landTriger.transform.parent.gameObject;
            lanvozaCamera.target = landTriger.transform.parent;
            GlobalVariables.Instance.SetVariableValue("Car", landTriger.transform.parent.gameObject);
        }
        NotificationCenter.DefaultCenter.PostNotification(this,"ChangeToCarMode");
    }
    public void LandOutCar()
    {
        MasterAudio.PlaySound("Ride");
        lanvozaCamera.ChangeCameraByNameWithFade("FightCamera", 0.5f, 0.5f);
        Invoke("LandOutCarOver", 0.5f);
    }

    /// <summary>
    /// Copies only the shared variables named hp, state and destroyTime from one behaviour tree to
    /// the other, leaving the rest unchanged; both objects need a BehaviorTree component.
    /// </summary>
    public void ReadBTValue(GameObject fromObj ,GameObject toObj) {
        List<BehaviorDesigner.Runtime.SharedVariable> list = fromObj.GetComponent<BehaviorDesigner.Runtime.BehaviorTree>().GetAllVariables();
        for (int i = 0; i < list.Count; i++) {
            if (list[i].Name == "hp" || list[i].Name == "state" || list[i].Name == "destroyTime") {
                toObj.GetComponent<BehaviorDesigner.Runtime.BehaviorTree>().SetVariable(list[i].Name, list[i]);
            }
        }
    }

    void ShowWinUI() {
        ui.OpenWin();
        UITween.SetTweenHide("winOver");
        UITween.SetTweenHide("Star1");
        UITween.SetTweenHide("Star2");
        UITween.SetTweenHide("Star3");
        int earnedStars = 0;

        float delay = 1;
        // Each threshold is checked on its own, so earnedStars is the number of thresholds the
        // remaining time exceeds, and the delay grows by 0.3 s per star, e.g. 2 stars give 1.6 s.
        if (this.time >Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel).g1st)
        {
            delay += 0.3f;
            UITween.ShowTween("Star1");
            MasterAudio.PlaySound("level_star1", 1, 1f, 1f);
            earnedStars++;
        }
        if (this.time > Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel).g2st)
        {
            UITween.ShowTween("Star2");
            delay += 0.3f;
            MasterAudio.PlaySound("level_star2", 1, 1f, 1.5f);
            earnedStars++;
        }
        if (this.time > Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel).g3st)
        {
            UITween.ShowTween("Star3");
            delay += 0.3f;
            MasterAudio.PlaySound("level_star3", 1, 1f, 2f);
            earnedStars++;
        }

        // Only new stars pay out. With a stored best of 1, 3 stars earned and a money value of 50,
        // star is 2 and gameMoney is 100; winning again with 3 stars then pays 0.
        int gameMoney = 0;
        int star = 0;
        if (earnedStars > Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel).nowStars)
        {

            star = earnedStars - Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel).nowStars;
            gameMoney = (earnedStars - Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel).nowStars) * Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel).money;
            Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel).nowStars = earnedStars;
        }
        ui.leftTimeInfo.text = ui.gameTimeText.text;
        // The next level is unlocked only if data for it exists.
        if (Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel + 1) != null)
        {
            Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel+1).isunlcok = true;
        }
        ui.SetWinInfo(gameMoney, Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel).exMoney, "x" + star + "    x" + Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel).money, "x1    " + Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel).exMoney);
        // exMoney is added on every win, whatever the number of stars.
        Main.Sington().GetUserData().money += gameMoney + Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel).exMoney;
        // Both delayed calls pass true to run on unscaled time, because LevelComplete set
        // Time.timeScale to 0.
        DOVirtual.DelayedCall(delay, () => { UITween.ShowTween("winOver"); },true);
        DOVirtual.DelayedCall(delay, PostWinoverMess, true);
    }

    void PostWinoverMess() {
        NotificationCenter.DefaultCenter.PostNotification(this, "WinOver");
    }
    /// <summary>
    /// In replace mode, a pooled NPC of nowCarPrefab is spawned where the driven car stands, raised
    /// 0.5 units, and given back hp, state and destroyTime. The driven car is then destroyed and
    /// the player placed at the new car's peoplePoint. Otherwise the player appears at the stored
    /// trigger's peoplePoint.
    /// </summary>
    public void LandOutCarOver() {

        ui.landoutButton.SetActive(false);
        if (landTriger.needReplance)
        {
            Transform car = PoolManager.Pools["NPCPool"].Spawn(nowCarPrefab);
            car.transform.position = this.car.transform.position;
            car.transform.Translate(0, 0.5f, 0);
            car.transform.forward = this.car.transform.forward;
            car.GetComponent<Rigidbody>().velocity = Vector3.zero;
            car.GetComponent<CARNPC>().noDriver = true;
            car.GetComponent<CARNPC>().autoCull = false;
            car.GetComponent<CARNPC>().LoadData();
            ReadBTValue(this.car, car.gameObject);
            if ((float)this.car.GetComponent<BehaviorDesigner.Runtime.BehaviorTree>().GetVariable("hp").GetValue() <= 0)
            {
                car.gameObject.GetComponent<BehaviorDesigner.Runtime.BehaviorTree>().SetVariableValue("noDriver", false);
            }
            car.GetComponent<Rigidbody>().velocity = Vector3.zero;
            Destroy(this.car);
            inCar = false;
            player.transform.localScale = Vector3.one;
            player.SetActive(true);
            
            player.transform.position = car.GetComponentInChildren<LandTriger>().peoplePoint.position;
            player.transform.forward = car.GetComponentInChildren<LandTriger>().peoplePoint.forward;
        }
        else
        {
            inCar = false;
            player.transform.localScale = Vector3.one;
            player.SetActive(true);
            player.transform.position = landTriger.peoplePoint.position;
            player.transform.forward = landTriger.peoplePoint.forward;
        }
        NotificationCenter.DefaultCenter.PostNotification(this,"ChangeToNormal");
        // Keeps only the yaw, so the player stands upright after leaving a tilted car.
        player.transform.eulerAngles = new Vector3(0, player.transform.eulerAngles.y, 0);
        lanvozaCamera.target = player.transform;
        lanvozaCamera.ChangeCameraByName("FightCamera");
     
   
    }


    void PlayerHpChange(NotificationCenter.Notification  data) {
        // Current and maximum health are read from the player's behaviour tree variables, not from
        // cached fields.
        ui.SetHp((float)(player.GetComponent<BehaviorDesigner.Runtime.BehaviorTree>().GetVariable("生命值").GetValue()), (float)(player.GetComponent<BehaviorDesigner.Runtime.BehaviorTree>().GetVariable("最大生命值").GetValue()));
    }

    void EnterNewLand(NotificationCenter.Notification data) {
        landTriger = (LandTriger)data.sender;
        ui.landInButton.SetActive(true);
    }
    void ExitNewLand(NotificationCenter.Notification data)
    {
        // Clears the trigger only when the sender is the stored one, so leaving an older trigger
        // while inside a newer one keeps the newer one.
        if ((LandTriger)data.sender == landTriger) {
            landTriger = null;
            ui.landInButton.SetActive(false);
        }
    }

    /// <summary>
    /// Freezes time, switches from the playlist to the completion sound and opens the win screen
    /// after 1 s of unscaled time.
    /// </summary>
    void LevelComplete(NotificationCenter.Notification note) {
        if (!fail) {
            Time.timeScale = 0;
            MasterAudio.StopAllPlaylists();
            MasterAudio.PlaySound("LevelComplete");
            DOVirtual.DelayedCall(1, ShowWinUI,true);
        }
    }

    void GameOver(NotificationCenter.Notification data)
    {
        // Set at once, so a win in the second before the fail screen cannot open the win screen.
        fail = true;
        // The fail screen follows 1 s later through ShowFail.
        lanvozaCamera.ChangeCameraByName("Dead");
      
        MasterAudio.PauseAllPlaylists();
        Invoke("ShowFail", 1f);
    }

    void ShowFail() {
        fail = true;
        Time.timeScale = 0;
        ui.OpenFail();

    }

    public void ShowPause() {
        // Time.timeScale is global and survives scene loads, so each exit path below sets it back
        // to 1 first.
        Time.timeScale = 0;
        ui.OpenPause();
    }
    public void HidePause() {
        Time.timeScale = 1;
        ui.ClosePause();
    }
    public void OnMenu() {
        Time.timeScale = 1;
        Loading.LoadScene("Main","Loading");
    }

    public void OnLevelSelect() {
        Time.timeScale = 1;
        Loading.LoadScene("LevelSelect", "Loading");
    }
    /// <summary>
    /// Setting fail stops the height checks and the win flow while the current scene reloads; the
    /// path system is cleared before the load.
    /// </summary>
    public void OnReset()
    {
        fail = true;
        Time.timeScale = 1;
        GTAPathSystem.Single().DeswpeAll();
        Loading.LoadScene(Application.loadedLevelName, "Loading");
    }


    /// <summary>
    /// Any exception from clearing the path system while the object is destroyed is caught and
    /// ignored.
    /// </summary>
    void OnDestroy() {
        try
        {
            GTAPathSystem.Single().DeswpeAll();
        }
        catch {
        }
      

    }


  

    /// <summary>
    /// With no data for a next level, the game goes to the Cover scene; otherwise the level number
    /// is advanced and Main is loaded.
    /// </summary>
    public void OnNextLevel() {
        if (Main.Sington().GetNowLevelData(Main.Sington().GetUserData().nowlevel + 1) == null)
        {
            Loading.LoadScene("Cover", "Loading");
            return;
        }
        Main.Sington().GetUserData().nowlevel ++;
        Loading.LoadScene("Main", "Loading");
    }

    public static GTAGameRule Sington() {
        return mainSington;
    }
}
