// J15 Purchases and ads: the hp and ammo top-ups through billing, the interstitial after listed scenes, the ad and link buttons.
using BehaviorDesigner.Runtime;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class J15_PurchasesAndAdsTests : LevelTest
{
	/// <summary>
	/// Builds the level and then a shop whose hp and bullet buttons are plain objects the tests can
	/// check for being active.
	/// </summary>
	InGameBuyItem Shop()
	{
		Level();
		InGameBuyItem buy = Make<InGameBuyItem>("Buy");
		buy.hpButton = Make("HpButton");
		buy.bulletButton = Make("BulletButton");
		return buy;
	}

	[Fact]
	public void J15_PurchasesAndAds()
	{
		Main.Sington().GetUserData().nowGun.nowMaxBulletLevel = 1;
		InGameBuyItem buy = Shop();
		GameObject gun = Make<BehaviorTree>("Gun").gameObject;
		BehaviorTree tree = Player.GetComponent<BehaviorTree>();
		tree.SetVariableValue("当前枪械", gun);
		tree.SetVariableValue("生命值", 20f);
		// Without payment, both billing items are requested, but hp stays 20 and the gun's bullets
		// stay 30.
		buy.BuyHp();
		buy.BuyBullet();
		Assert.Equal(new[] { "fillhp_man1", "fillbullet_gun1" }, ZallalinSDK.Instance().billedItems);
		Assert.Equal(20f, Var(Player, "生命值"));
		Assert.Equal(30, Main.Sington().GetUserData().nowGun.bullet);

		// With payment succeeding, hp is refilled to 100 with a full bar. The bullets become 40
		// both in the user data and in the gun tree's 弹药数 variable.
		ZallalinSDK.Instance().payForTests = true;
		buy.BuyHp();
		Assert.Equal(100f, Var(Player, "生命值"));
		Assert.Equal(1, ui.hp.fillAmount);
		buy.BuyBullet();
		Assert.Equal(40, Main.Sington().GetUserData().nowGun.bullet);
		Assert.Equal(40, Var(gun, "弹药数"));
	}

	[Theory]
	[InlineData(0.29f, "0", true, true)]
	[InlineData(0.3f, "-1", false, true)]
	[InlineData(0.1f, "30", true, false)]
	public void ButtonsShownWhenNeeded(float fill, string bullets, bool hp, bool ammo)
	{
		// The hp button shows for a fill of 0.29 or 0.1 but not 0.3; the bullet button shows for
		// "0" or "-1" but not "30".
		InGameBuyItem buy = Shop();
		ui.hp.fillAmount = fill;
		ui.bulletText.text = bullets;
		Frames(1);
		Assert.Equal(hp, buy.hpButton.activeSelf);
		Assert.Equal(ammo, buy.bulletButton.activeSelf);
	}

	[Theory]
	[InlineData("LevelSelect", 1)]
	[InlineData("Cover", 0)]
	public void InterstitialAfterListedScene(string from, int ads)
	{
		SceneManager.LoadScene(from);
		Frames(1);
		ChangeScene.StartChange("Main", 0.1f);
		Seconds(0.2f);
		// LoadAD is created after the change to Main has begun. Its interstitial appears between
		// 0.6 and 0.8 s, only when the scene left is in loadAdSceneNames.
		Make<LoadAD>("Ads").loadAdSceneNames = new[] { "Game", "LevelSelect" };
		Seconds(0.4f);
		Assert.Empty(ZallalinSDK.Instance().shownInterstitials);
		Seconds(0.2f);
		Assert.Equal(ads, ZallalinSDK.Instance().shownInterstitials.Count);
	}

	[Fact]
	public void AdAndLinkButtons()
	{
		// Both link buttons open their address through Application.OpenURL, which shows in the
		// captured log.
		string links = Output(() => {
			Make<FaceBookButton>("Facebook").OnPointerUp(null);
			Make<MoreGameButton>("MoreGame").OnPointerUp(null);
		});
		Assert.Contains("Application.OpenURL https://www.facebook.com/ExampleStudio", links);
		Assert.Contains("Application.OpenURL market://search?q=pub:ExampleStudio", links);
		// RemoveAdButton goes on an object that has an Image. Tapping it restores timeScale to 1
		// and loads Shop between 1.9 and 2.1 s later.
		RemoveAdButton remove = Make<UnityEngine.UI.Image>("RemoveAd").gameObject.AddComponent<RemoveAdButton>();
		Frames(1);
		Time.timeScale = 0;
		remove.OnPointerUp(null);
		Assert.Equal(1, Time.timeScale);
		Seconds(1.9f);
		Assert.Equal("Test", Application.loadedLevelName);
		Seconds(0.2f);
		Assert.Equal("Shop", Application.loadedLevelName);
	}
}
