// J6 Paint and wheel shop: the item list, locked and bought buttons, and the car's textures and wheel grip.
using System.Collections.Generic;
using GameDataEditor;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

public class J06_PaintAndWheelShopTests : GameTest
{
	class Probe : MonoBehaviour
	{
		public List<string> got = new List<string>();
		void ChangeColor(NotificationCenter.Notification n) { got.Add(n.name + " " + ((ItemBuyButton)n.sender).data.Key); }
		void ChangeWheel(NotificationCenter.Notification n) { ChangeColor(n); }
	}

	static Probe probe;

	static GDECarData Car1()
	{
		GDECarData car;
		Main.Sington().GetGameDate().TryGetCustom<string, object, GDECarData>("UserCar1", out car);
		return car;
	}

	// A shop list whose button template is of the given type; a probe hears what the buttons post.
	static ItemListCtrl MakeList(ItemBuyButton.ItemType type)
	{
		probe = Make<Probe>("Probe");
		NotificationCenter.DefaultCenter.AddObserver(probe, "ChangeColor");
		NotificationCenter.DefaultCenter.AddObserver(probe, "ChangeWheel");
		ItemListCtrl list = Make<ItemListCtrl>("List");
		list.plane = Make("Plane", list.transform).AddComponent<RectTransform>();
		ItemBuyButton b = Make<Image>("Item", list.transform).gameObject.AddComponent<ItemBuyButton>();
		b.type = type;
		b.button = b.GetComponent<Image>();
		b.paintColor = Make<Image>("Color", b.transform);
		b.carlock = Make<Image>("Lock", b.transform);
		b.needmoney = Make<Text>("Money", b.transform);
		list.copyobj = b.gameObject;
		Frames(1);
		return list;
	}

	static ItemBuyButton Button(ItemListCtrl list, int i)
	{
		return list.list[i].GetComponent<ItemBuyButton>();
	}

	[Fact]
	public void J6_PaintAndWheelShop()
	{
		ItemListCtrl list = MakeList(ItemBuyButton.ItemType.paint);
		list.CreatList(Car1().paint_list);
		list.CreatList(Car1().paint_list);
		Frames(1);
		Assert.Equal(2, list.plane.childCount);
		Assert.Equal(new Vector2(200, 100), list.plane.sizeDelta);
		Assert.Equal(new[] { 50f, 140f }, list.list.ConvertAll(c => ((RectTransform)c.transform).anchoredPosition.x));

		ItemBuyButton red = Button(list, 0), blue = Button(list, 1);
		Assert.True(red.paintColor.color == Color.red);
		Assert.False(red.carlock.gameObject.activeSelf);
		Assert.True(blue.paintColor.color == new Color(0, 0, 0.5f, 1));
		Assert.True(blue.button.color == new Color(0.5f, 0.5f, 0.5f, 1));
		Assert.True(blue.carlock.gameObject.activeSelf);
		Assert.Equal("300", blue.needmoney.text);

		blue.OnClick();
		Assert.Empty(probe.got);
		J05_CarGarageTests.Yes();
		Assert.Equal(700, Main.Sington().GetUserData().money);
		Assert.True(Car1().paint_list[1].isunlcok);
		Assert.True(blue.paintColor.color == Color.blue);
		Assert.False(blue.carlock.gameObject.activeSelf);
		red.OnClick();
		Assert.Equal(new[] { "ChangeColor car1_Paint2", "ChangeColor car1_Paint1" }, probe.got);
	}

	[Theory]
	[InlineData(1000)]
	[InlineData(100)]
	public void BuyingAWheelNeedsTheCash(int money)
	{
		Main.Sington().GetUserData().money = money;
		ItemListCtrl list = MakeList(ItemBuyButton.ItemType.wheel);
		list.CreatList(Car1().wheel_list);
		ItemBuyButton chrome = Button(list, 1);
		Assert.Equal("Wheel_Chrome", chrome.paintColor.sprite.name);
		chrome.OnClick();
		J05_CarGarageTests.Yes();
		bool bought = money >= 200;
		Assert.Equal(bought, Car1().wheel_list[1].isunlcok);
		Assert.Equal(bought ? money - 200 : money, Main.Sington().GetUserData().money);
		Assert.Equal(bought ? new[] { "ChangeWheel car1_Wheel2" } : new string[0], probe.got);
		if (bought) return;
		Assert.Contains("Not enough cash", J05_CarGarageTests.Window().info.text);
		J05_CarGarageTests.Yes();
		Seconds(2.1f);
		Assert.Equal("Shop", Application.loadedLevelName);
	}

	[Fact]
	public void PartyBusTakesItsCarsTexturesAndGripsWhileJumpIsHeld()
	{
		Texture red = new Texture(), black = new Texture();
		Host.RegisterAsset("CarTex/Car1_Red", red);
		Host.RegisterAsset("CarTex/Wheel_Black", black);
		GameObject go = Make("Bus");
		go.SetActive(false);
		RCCCarControllerV2 car = go.AddComponent<RCCCarControllerV2>();
		WheelCollider[] wheels = new WheelCollider[4];
		for (int i = 0; i < 4; i++)
			wheels[i] = Make<WheelCollider>("Wheel" + i, go.transform);
		car.FrontLeftWheelCollider = wheels[0];
		car.FrontRightWheelCollider = wheels[1];
		car.RearLeftWheelCollider = wheels[2];
		car.RearRightWheelCollider = wheels[3];
		PartyBus bus = go.AddComponent<PartyBus>();
		bus.CarName = "UserCar1";
		bus.body = new Material();
		bus.wheel = new Material();
		go.SetActive(true);
		CrossPlatformInputManager.SetButtonDown("Jump");
		Frames(1);
		Assert.Same(red, bus.body.GetTexture("_MainTex"));
		Assert.Same(black, bus.wheel.GetTexture("_MainTex"));
		Assert.All(wheels, w => Assert.Equal(3, w.forwardFriction.stiffness));
		CrossPlatformInputManager.SetButtonUp("Jump");
		Frames(1);
		Assert.All(wheels, w => Assert.Equal(1.75f, w.forwardFriction.stiffness));
	}
}
