// J6 Paint and wheel shop: the garage's item lists, locked and bought buttons, the shown car's paint and wheel, and the
// PartyBus textures and wheel grip.
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

public class J06_PaintAndWheelShopTests : GameTest
{
	/// <summary>
	/// list.list holds the copies ItemListCtrl made from the template, in item order.
	/// </summary>
	static ItemBuyButton Button(ItemListCtrl list, int i)
	{
		return list.list[i].GetComponent<ItemBuyButton>();
	}

	[Fact]
	public void J6_PaintAndWheelShop()
	{
		Texture red = new Texture(), blue = new Texture(), chrome = new Texture();
		// Textures are registered under the paths the game loads them from, so the Same checks can
		// compare by reference.
		Host.RegisterAsset("CarTex/Car1_Red", red);
		Host.RegisterAsset("CarTex/Car1_Blue", blue);
		Host.RegisterAsset("CarTex/Wheel_Chrome", chrome);
		// Unlocking the chrome wheel beforehand lets its later click equip it with no purchase
		// prompt.
		J05_CarGarageTests.Car("UserCar1").wheel_list[1].isunlcok = true;
		Garage garage = J05_CarGarageTests.Open();
		Frames(1);
		ItemListCtrl list = garage.paintList;
		Assert.Equal(2, list.plane.childCount);
		// With two buttons the plane is 200 by 100 and the second button sits 90 to the right of
		// the first, at x 140.
		Assert.Equal(new Vector2(200, 100), list.plane.sizeDelta);
		Assert.Equal(new[] { 50f, 140f }, list.list.ConvertAll(c => ((RectTransform)c.transform).anchoredPosition.x));
		PartyBus bus = garage.carShows[0].GetComponent<PartyBus>();
		Assert.Same(red, bus.body.GetTexture("_MainTex"));

		ItemBuyButton redButton = Button(list, 0), blueButton = Button(list, 1);
		Assert.True(redButton.paintColor.color == Color.red);
		Assert.False(redButton.carlock.gameObject.activeSelf);
		Assert.True(blueButton.paintColor.color == new Color(0, 0, 0.5f, 1));
		// A locked paint shows a dark swatch, a grey button, its lock and its 300 price; once
		// bought the swatch turns full blue and the lock hides.
		Assert.True(blueButton.button.color == new Color(0.5f, 0.5f, 0.5f, 1));
		Assert.True(blueButton.carlock.gameObject.activeSelf);
		Assert.Equal("300", blueButton.needmoney.text);

		// Clicking a locked paint only asks: nowpaint stays car1_Paint1 until Yes, after which
		// 1000 - 300 = 700 remains and car1_Paint2 is worn.
		blueButton.OnClick();
		Assert.Equal("car1_Paint1", J05_CarGarageTests.Car("UserCar1").nowpaint.Key);
		J05_CarGarageTests.Yes();
		Assert.Equal(700, Main.Sington().GetUserData().money);
		Assert.True(J05_CarGarageTests.Car("UserCar1").paint_list[1].isunlcok);
		Assert.True(blueButton.paintColor.color == Color.blue);
		Assert.False(blueButton.carlock.gameObject.activeSelf);
		Assert.Equal("car1_Paint2", J05_CarGarageTests.Car("UserCar1").nowpaint.Key);
		Assert.Same(blue, bus.body.GetTexture("_MainTex"));
		// Owned items need no confirmation: the red paint and the unlocked wheel apply at once to
		// the saved keys and to the bus materials.
		redButton.OnClick();
		Button(garage.wheelList, 1).OnClick();
		Assert.Equal(("car1_Paint1", "car1_Wheel2"), (J05_CarGarageTests.Car("UserCar1").nowpaint.Key, J05_CarGarageTests.Car("UserCar1").nowwheel.Key));
		Assert.Same(red, bus.body.GetTexture("_MainTex"));
		Assert.Same(chrome, bus.wheel.GetTexture("_MainTex"));
	}

	[Theory]
	[InlineData(1000)]
	[InlineData(100)]
	public void BuyingAWheelNeedsTheCash(int money)
	{
		// 1000 can pay the 200 wheel price and 100 cannot; a failed buy leaves money and the
		// equipped wheel unchanged and offers the shop.
		Main.Sington().GetUserData().money = money;
		ItemBuyButton chrome = Button(J05_CarGarageTests.Open().wheelList, 1);
		// The wheel button's swatch carries a sprite named after the wheel's texture.
		Assert.Equal("Wheel_Chrome", chrome.paintColor.sprite.name);
		chrome.OnClick();
		J05_CarGarageTests.Yes();
		bool bought = money >= 200;
		Assert.Equal(bought, J05_CarGarageTests.Car("UserCar1").wheel_list[1].isunlcok);
		Assert.Equal(bought ? money - 200 : money, Main.Sington().GetUserData().money);
		Assert.Equal(bought ? "car1_Wheel2" : "car1_Wheel1", J05_CarGarageTests.Car("UserCar1").nowwheel.Key);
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
		// Built inactive so PartyBus and RCCCarControllerV2 wake only once all four wheel
		// colliders and both materials are assigned.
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
		// Holding Jump is expected to raise every wheel's forward stiffness to 3; releasing it
		// drops each back to 1.75.
		CrossPlatformInputManager.SetButtonDown("Jump");
		Frames(1);
		// With no paint or wheel chosen, UserCar1 shows Car1_Red and Wheel_Black.
		Assert.Same(red, bus.body.GetTexture("_MainTex"));
		Assert.Same(black, bus.wheel.GetTexture("_MainTex"));
		Assert.All(wheels, w => Assert.Equal(3, w.forwardFriction.stiffness));
		CrossPlatformInputManager.SetButtonUp("Jump");
		Frames(1);
		Assert.All(wheels, w => Assert.Equal(1.75f, w.forwardFriction.stiffness));
	}
}
