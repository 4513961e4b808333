/*
 * Drives the in-game HUD. Awake caps the screen width at 1280 while keeping the aspect ratio,
 * hides the result and pause panels and the entry buttons, subscribes to notifications, and starts
 * in the normal control layout. Notification handlers switch control layouts, swap the weapon
 * icon, and update the bullet count and mission text. Other scripts call the public methods to set
 * HP, the win bonuses and the timer, and to open or close the pause, fail and win panels.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using DarkTonic.MasterAudio;
using GameDataEditor;
public class UICenter : MonoBehaviour
{
	public GameObject pause;
	public GameObject win;
	public GameObject fail;
	public Text leftTimeInfo;

	//胜利界面
	public Text starBonue;
	public Text timeBonus;
	public Text totalBonus;
	public Text starInfo;
	public Text timeInfo;

	//武器切换
	//武器图标
	public GameObject[] gunIconList;

	//出入按钮
	public GameObject landInButton;
	public GameObject landoutButton;

	//双摇杆
	public Text bulletText;
	public Text gameTimeText;
	public Text missionText;
	//血条
	public Image hp;
	public Image head;
	public Image hurtEffect;
	void Awake ()
	{
		if (Screen.width > 1280) {
			// Height is scaled by the same factor as width, so a 1920x1080 screen becomes
			// 1280x720.
			Screen.SetResolution (1280, (int)(1280f / Screen.width * Screen.height), true);
		}
		win.SetActive (false);
		fail.SetActive (false);
		pause.SetActive (false);
		// Each name string matches a handler method in this class.
		NotificationCenter.DefaultCenter.AddObserver (this, "HurtedEffect");
		NotificationCenter.DefaultCenter.AddObserver (this, "ChangeGun");
		NotificationCenter.DefaultCenter.AddObserver (this, "ChangeGunData");
		NotificationCenter.DefaultCenter.AddObserver (this, "ChangeToNormal");
		NotificationCenter.DefaultCenter.AddObserver (this, "ChangeToGunMode");
		NotificationCenter.DefaultCenter.AddObserver (this, "ChangeToCarMode");
		NotificationCenter.DefaultCenter.AddObserver (this, "FreashMissionText");
		//隐藏出入按钮
		landInButton.SetActive(false);
		landoutButton.SetActive(false);
		// Passing null is fine because the layout handlers never read their argument.
		ChangeToNormal (null);

	}

	void FreashMissionText(NotificationCenter.Notification data){
		// The payload is cast to string.
		missionText.text = (string)data.objectdata;
		UITween.ShowTween ("ShowMission");
		// Cancelling first restarts the 8-second display, so a new mission text is not hidden
		// early by an older timer.
		CancelInvoke ("ShowMissionOver");
		Invoke ("ShowMissionOver",8f);
	}

	void ShowMissionOver(){
		UITween.HideTween ("ShowMission");
	}
	#region HP
	void HurtedEffect (NotificationCenter.Notification data)
	{
		//restore
		CancelInvoke ("HurtedOver");
		// Stopping the running fade and resetting to opaque white lets repeated hits restart the
		// flash from full strength.
		hurtEffect.DOKill ();
		hurtEffect.color = Color.white;
		hurtEffect.DOFade (0f, 0.3f);
		Invoke ("HurtedOver", 0.3f);
		hurtEffect.enabled = true;
	}
	void HurtedOver(){
		hurtEffect.enabled = false;
	}

	//set hp result 1 max
	public void SetHp(float now,float max){
		Debug.Log (now);
		Debug.Log (max);
		// For example, 30 of 120 gives a fill of 0.25.
		hp.fillAmount = now / max;
	}
	#endregion

	#region changeControll
	void HideAllCtrl(){
		// Every layout handler calls this first, so only the groups it names stay visible.
		UITween.SetTweenHide ("Shot");
		UITween.SetTweenHide ("Joystick");
		UITween.SetTweenHide ("Normal");
		UITween.SetTweenHide ("carCtrl");
	}



	void ChangeToNormal (NotificationCenter.Notification data)
	{
		HideAllCtrl ();
		UITween.SetTweenTarget ("Normal");
		UITween.SetTweenTarget ("Joystick");
	}

	void ChangeToHelicopterMode(NotificationCenter.Notification data)
	{
		HideAllCtrl ();
		UITween.SetTweenTarget ("Joystick");
		UITween.SetTweenTarget ("Joystick2");

	}

	void ChangeToGunMode (NotificationCenter.Notification data)
	{
		HideAllCtrl ();
		UITween.SetTweenTarget ("Shot");
		UITween.SetTweenTarget("Joystick");
	}

	void ChangeToCarMode(NotificationCenter.Notification data)
	{
		HideAllCtrl ();
		UITween.SetTweenTarget ("carCtrl");
	}


	void ChangeGun(NotificationCenter.Notification data){
		for (int i = 0; i < gunIconList.Length; i++) {
			// The icon whose GameObject name equals the gun's Key is shown and all others are
			// hidden. If no name matches, every icon is hidden.
			if (gunIconList [i].name == ((GDEGunsData)data.objectdata).Key) {
				gunIconList [i].SetActive (true);
			} else {
				gunIconList [i].SetActive (false);
			}
		}
	}
	//显示信息
	void ChangeGunData(NotificationCenter.Notification data){
		bulletText.text = string.Empty + ((GDEGunsData)data.objectdata).bullet;
	}
	#endregion

	public void SetWinInfo(int starB,int timeB,string starsinfoB,string timeinfoB){
		starBonue.text = string.Empty + starB;
		timeBonus.text = string.Empty + timeB;
		// The total is the sum of both bonuses, for example 3 and 5 gives 8.
		totalBonus.text = "Total          " + (starB + timeB);
		starInfo.text = starsinfoB;
		timeInfo.text = timeinfoB;

	}

	public void OpenPause(){
		pause.SetActive(true);
		UITween.ShowTween("Pause");
		// Killing the delayed close stops a pending ClosePause from deactivating the panel after
		// it has reopened.
		DOTween.Kill("ClosePause");
	}
	public void ClosePause(){
		UITween.HideTween("Pause");
		// The panel is deactivated after 1 second so the hide tween can play. The true argument
		// makes the delay ignore Time.timeScale.
		DOVirtual.DelayedCall(1f, () => {
			pause.SetActive(false);
		},true).SetId("ClosePause");
	}

    public void OpenFail(){
		fail.SetActive(true);
		MasterAudio.PlaySound("Fail");
		UITween.ShowTween("Fail");
	}

	public void OpenWin(){
        win.SetActive(true);
		UITween.ShowTween("win");
    }

	public void FreashTime(float time){
		if (time < 10) {
			// The text color works as a flag, so the danger tween starts only on the change into
			// the last 10 seconds.
			if (gameTimeText.color == Color.white) {
				UITween.ShowTween ("TimeDanger");
				gameTimeText.color = Color.red;
			}
		} else if (gameTimeText.color == Color.red) {
			gameTimeText.color = Color.white;
			UITween.SetTweenHide ("TimeDanger");
		}
		// For example, 125.7 seconds gives 2 minutes and 5 seconds, shown as "02:05".
		int min = (int)(time/60);
		int second = (int)(time - min*60);
		gameTimeText.text = min.ToString ("00")  +":"+ second.ToString ("00") ;
	}
}
