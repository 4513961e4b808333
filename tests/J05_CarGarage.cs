// J5 Car garage: previews, paging, cash and real-money purchases, Play and OnBack.
using GameDataEditor;
using UnityEngine;
using UnityEngine.UI;
using DarkTonic.MasterAudio;
using Xunit;

public class J05_CarGarageTests : GameTest
{
	// The garage as the menu scene holds it, built inactive, with its paint and wheel lists; its previews carry a camera
	// pose each, and the first a PartyBus.
	internal static Garage MakeGarage(Transform parent = null)
	{
		// UserCar1 is the only preview with a PartyBus and its own materials, which J6 reaches
		// through carShows[0].
		Prefab("ShowCar/UserCar1", g =>
		{
			g.AddComponent<GarageCarCameraCon>().cameraPositon = new Vector3(1, 2, 3);
			PartyBus bus = g.AddComponent<PartyBus>();
			bus.CarName = "UserCar1";
			bus.body = new Material();
			bus.wheel = new Material();
		});
		Prefab("ShowCar/UserCar2", g => g.AddComponent<GarageCarCameraCon>().cameraPositon = new Vector3(4, 5, 6));
		// CarLock and CarNeedRealMoneyText sit outside the garage object; the tests later look
		// them up by name with GameObject.Find.
		Make<UITween>("CarLock", parent);
		Make<Text>("CarNeedRealMoneyText", parent);
		GameObject go = Make("Garage", parent);
		// Inactive so the Garage added next does not wake before busSpace, the buttons and both
		// lists are set.
		go.SetActive(false);
		Garage garage = go.AddComponent<Garage>();
		garage.busSpace = Make("BusSpace", go.transform).transform;
		garage.leftButton = Make("Left", go.transform);
		garage.rightButton = Make("Right", go.transform);
		garage.carNeedMoney = Make<Text>("Money", go.transform);
		garage.paintList = MakeList(ItemBuyButton.ItemType.paint, go.transform);
		garage.wheelList = MakeList(ItemBuyButton.ItemType.wheel, go.transform);
		return garage;
	}

	// A shop list whose button template is of the given type.
	static ItemListCtrl MakeList(ItemBuyButton.ItemType type, Transform parent)
	{
		// The name follows the enum value, so ItemType.paint gives a list named paintList.
		ItemListCtrl list = Make<ItemListCtrl>(type + "List", parent);
		list.plane = Make("Plane", list.transform).AddComponent<RectTransform>();
		ItemBuyButton b = Make<Image>("Item", list.transform).gameObject.AddComponent<ItemBuyButton>();
		b.type = type;
		b.button = b.GetComponent<Image>();
		b.paintColor = Make<Image>("Color", b.transform);
		b.carlock = Make<Image>("Lock", b.transform);
		b.needmoney = Make<Text>("Money", b.transform);
		// The configured button becomes the template the list copies for each item.
		list.copyobj = b.gameObject;
		return list;
	}

	/// <summary>
	/// One frame after the first activation the garage is expected to have deactivated itself;
	/// activating it again leaves it open for the test.
	/// </summary>
	internal static Garage Open()
	{
		Garage garage = MakeGarage();
		garage.gameObject.SetActive(true);
		Frames(1);
		Assert.False(garage.gameObject.activeSelf);
		garage.gameObject.SetActive(true);
		return garage;
	}

	internal static InfoWindowsCtrl Window()
	{
		return GameObject.Find("InfoWindows").GetComponent<InfoWindowsCtrl>();
	}

	internal static void Yes()
	{
		Window().Yes();
		Frames(1);
	}

	internal static GDECarData Car(string key)
	{
		GDECarData car;
		Main.Sington().GetGameDate().TryGetCustom<string, object, GDECarData>(key, out car);
		return car;
	}

	/// <summary>
	/// Waits 0.4 seconds for the lock tween, then reads its x scale: 0 for an unlocked car, 1 for a
	/// locked one.
	/// </summary>
	static float LockScale()
	{
		Seconds(0.4f);
		return GameObject.Find("CarLock").transform.localScale.x;
	}

	[Fact]
	public void J5_CarGarage()
	{
		Garage garage = Open();
		Assert.Equal(2, garage.busSpace.childCount);
		Assert.True(garage.carShows[0].activeSelf);
		Assert.False(garage.carShows[1].activeSelf);
		Assert.False(garage.leftButton.activeSelf);
		Assert.True(garage.rightButton.activeSelf);
		Assert.Equal(0, LockScale());
		Assert.Equal("$0.99", GameObject.Find("CarNeedRealMoneyText").GetComponent<Text>().text);

		// Two OnRight calls with two cars stop at index 1, and the arrows flip so only left is
		// shown.
		garage.OnRight();
		garage.OnRight();
		Assert.Equal(1, garage.nowCar);
		Assert.True(garage.carShows[1].activeSelf);
		Assert.True(garage.leftButton.activeSelf);
		Assert.False(garage.rightButton.activeSelf);
		Assert.Equal(1, LockScale());
		Assert.Equal("3000", garage.carNeedMoney.text);
		Assert.Equal("$1.99", GameObject.Find("CarNeedRealMoneyText").GetComponent<Text>().text);

		// 5000 covers the 3000 price: after Yes the balance is 5000 - 3000 = 2000, the car is
		// unlocked and the lock tween closes.
		Main.Sington().GetUserData().money = 5000;
		garage.BuyCar();
		Yes();
		Assert.Equal(2000, Main.Sington().GetUserData().money);
		Assert.True(Car("UserCar2").isunlcok);
		Assert.Equal(0, LockScale());
		Assert.Contains("Buy", MasterAudio.playedSounds);

		// Play stores the shown car as the user's car before the scene moves on to LevelSelect.
		garage.Play();
		Assert.Equal("UserCar2", Main.Sington().GetUserData().nowcar.Key);
		Seconds(1.1f);
		Assert.Equal("LevelSelect", Application.loadedLevelName);
	}

	[Fact]
	public void TooLittleCashOffersTheShop()
	{
		Garage garage = Open();
		garage.OnRight();
		// With the starting 1000 cash against a 3000 price, the first Yes leaves money and lock
		// untouched and turns the window into a shop offer; the second Yes leads to Shop.
		garage.BuyCar();
		Yes();
		Assert.Contains("Not enough cash", Window().info.text);
		Assert.Equal(1000, Main.Sington().GetUserData().money);
		Assert.False(Car("UserCar2").isunlcok);
		Yes();
		Seconds(2.1f);
		Assert.Equal("Shop", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void RealMoneyUnlocksCarPaintsAndWheelsOnlyWhenPaid(bool paid)
	{
		Garage garage = Open();
		garage.OnRight();
		ZallalinSDK.Instance().payForTests = paid;
		garage.OnRealMoneyBuy();
		Assert.Equal(new[] { "unlock_car2" }, ZallalinSDK.Instance().billedItems);
		GDECarData car = Car("UserCar2");
		Assert.Equal(paid, car.isunlcok);
		// A paid purchase also unlocks the car's second paint and second wheel; unpaid, all three
		// stay locked.
		Assert.Equal(paid, car.paint_list[1].isunlcok);
		Assert.Equal(paid, car.wheel_list[1].isunlcok);
		Assert.Equal(paid ? 0 : 1, LockScale());
	}

	[Theory]
	[InlineData(false, 0, "UserCar1")]
	[InlineData(true, 1, "UserCar2")]
	public void OnBackKeepsOnlyAnUnlockedCar(bool unlocked, int nowCar, string saved)
	{
		// Whether UserCar2 is unlocked before the garage opens decides if OnBack keeps it or falls
		// back to car 0 and saves UserCar1.
		Car("UserCar2").isunlcok = unlocked;
		Garage garage = Open();
		garage.OnRight();
		garage.OnBack();
		Assert.Equal(nowCar, garage.nowCar);
		Assert.True(garage.carShows[nowCar].activeSelf);
		Assert.Equal(saved, Main.Sington().GetUserData().nowcar.Key);
		Assert.False(garage.gameObject.activeSelf);
	}
}
