// J14 HUD: hp bar, hurt flash, control layouts, gun icon and bullets, mission text, pause panel.
using GameDataEditor;
using UnityEngine;
using Xunit;

public class J14_HudTests : LevelTest
{
	/// <summary>
	/// Posts with the rule as sender, as the HUD listeners in these tests expect.
	/// </summary>
	void Post(string name, object data = null)
	{
		NotificationCenter.DefaultCenter.PostNotification(rule, name, data);
	}

	[Fact]
	public void J14_Hud()
	{
		Level();
		// 25 hp gives a fill of 0.25 on the hp bar with the default stat levels.
		Player.GetComponent<BehaviorDesigner.Runtime.BehaviorTree>().SetVariableValue("生命值", 25f);
		Post("PlayerHpChange");
		Assert.Equal(0.25f, ui.hp.fillAmount);
		Post("HurtedEffect");
		Assert.True(ui.hurtEffect.enabled);
		Assert.Equal(Color.white, ui.hurtEffect.color);
		// The hurt flash starts fully white and is switched off, with alpha 0, within 0.32 s.
		Seconds(0.32f);
		Assert.False(ui.hurtEffect.enabled);
		Assert.Equal(0, ui.hurtEffect.color.a);

		GDEGunsData gun;
		// gun2 is read from the game data; after both posts, only the second gun icon is active
		// and its bullet count 60 is shown.
		GDEDataManager.DataDictionary.TryGetCustom("gun2", out gun);
		Post("ChangeGun", gun);
		Post("ChangeGunData", gun);
		Assert.True(ui.gunIconList[1].activeSelf && !ui.gunIconList[0].activeSelf);
		Assert.Equal("60", ui.bulletText.text);

		Post("FreashMissionText", "Find the boss");
		Assert.Equal("Find the boss", ui.missionText.text);
		// The mission panel is still shown at 7.9 s and scaled to zero by 8.4 s.
		Seconds(7.9f);
		Assert.True(Shown("ShowMission"));
		Seconds(0.5f);
		Assert.Equal(Vector3.zero, GameObject.Find("ShowMission").transform.localScale);

		rule.ShowPause();
		Seconds(0.4f);
		Assert.True(Shown("Pause"));
		// ClosePause hides the panel between 0.96 and 1.02 s but leaves timeScale at 0; only
		// HidePause restores time.
		ui.ClosePause();
		Seconds(0.96f);
		Assert.True(ui.pause.activeSelf);
		Seconds(0.06f);
		Assert.False(ui.pause.activeSelf);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void WideScreenScaledTo1280()
	{
		// A 1920×1080 screen is scaled down to 1280×720, keeping 16:9.
		Screen.SetResolution(1920, 1080, true);
		Level();
		Assert.Equal(new[] { 1280, 720 }, new[] { Screen.width, Screen.height });
	}

	// Each layout starts from every control hidden.
	[Theory]
	[InlineData("ChangeToGunMode", "Shot Joystick")]
	[InlineData("ChangeToCarMode", "carCtrl")]
	[InlineData("ChangeToNormal", "Normal Joystick")]
	public void ControlLayouts(string mode, string shown)
	{
		Level();
		Assert.True(Shown("Normal") && Shown("Joystick") && !Shown("Shot") && !Shown("carCtrl"));
		// Another layout is posted first, so the target layout must hide the controls the previous
		// one showed.
		Post(mode == "ChangeToCarMode" ? "ChangeToGunMode" : "ChangeToCarMode");
		Post(mode);
		// Contains works on the space-separated names in the InlineData string.
		foreach (string c in new[] { "Shot", "Joystick", "Normal", "carCtrl" })
			Assert.Equal(shown.Contains(c), Shown(c));
	}

	// A quick reopen keeps the pause; a second hurt restarts the flash.
	[Fact]
	public void RepeatsRestart()
	{
		Level();
		rule.ShowPause();
		rule.HidePause();
		Assert.Equal(1, Time.timeScale);
		Seconds(0.5f);
		// A pause reopened 0.5 s after HidePause is still active a second later, so the earlier
		// close does not hide it.
		rule.ShowPause();
		Seconds(1);
		Assert.True(ui.pause.activeSelf);
		// The reopened pause left time at 0, and the hurt-flash timing that follows needs time
		// running.
		Time.timeScale = 1;
		Post("HurtedEffect");
		Seconds(0.2f);
		// The second hurt at 0.2 s restarts the flash: it is still visible at 0.4 s and off by
		// 0.52 s, about 0.32 s after the restart.
		Post("HurtedEffect");
		Seconds(0.2f);
		Assert.True(ui.hurtEffect.enabled);
		Assert.True(ui.hurtEffect.color.a > 0.1f);
		Seconds(0.12f);
		Assert.False(ui.hurtEffect.enabled);
	}
}
