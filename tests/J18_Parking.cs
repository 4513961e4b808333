// J18 Parking: ParkArea succeeds when the hero's car stands still in the centre with no side touched; ParkTriger
// counts ParkCubes; the bar goes when the centre holds no hero; InParkArea follows the hero.
using UnityEngine;
using Xunit;

public class J18_ParkingTests : GameTest
{
	/// <summary>
	/// The rule is disabled, so its Start never runs, and it reports the hero in a car. The car's
	/// ParkCube child is the collider the park triggers count.
	/// </summary>
	static ParkArea Area(out Rigidbody car, out Collider cube)
	{
		GTAGameRule rule = Make<GTAGameRule>("GameRule");
		rule.enabled = false;
		rule.player = Make("Player");
		car = Make<Rigidbody>("HeroCar");
		car.gameObject.AddComponent<Collider>();
		rule.car = car.gameObject;
		rule.inCar = true;
		cube = Make<Collider>("ParkCube", car.transform);
		ParkArea area = Make<ParkArea>("ParkArea");
		area.center = Make<ParkTriger>("Center", area.transform);
		area.Sides = new ParkTriger[4];
		for (int i = 0; i < 4; i++) area.Sides[i] = Make<ParkTriger>("Side" + i, area.transform);
		return area;
	}

	[Fact]
	public void J18_Parking()
	{
		ParkArea area = Area(out Rigidbody car, out Collider cube);
		// The hero car's own collider entering the area sets InParkArea.
		area.SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
		Assert.True(GTAGameRule.Sington().InParkArea);
		area.center.SendMessage("OnTriggerEnter", cube);
		// While a side is touched, progress stays at 0, even with the cube in the centre.
		area.Sides[2].SendMessage("OnTriggerEnter", cube);
		area.time = 1;
		Frames(2);
		Assert.Equal(0, area.progress);
		Assert.True(area != null && GTAGameRule.Sington().InParkArea);
		area.Sides[2].SendMessage("OnTriggerExit", cube);
		// A car moving at 1 along z does not park. A velocity of (0,-1,0.05) still counts as
		// standing, and parking completes within 2.1 s: the area is destroyed and InParkArea
		// cleared.
		car.velocity = new Vector3(0, 0, 1);
		Frames(2);
		Assert.True(area != null);
		car.velocity = new Vector3(0, -1, 0.05f);
		Seconds(2.1f);
		Assert.True(area == null);
		Assert.False(GTAGameRule.Sington().InParkArea);
	}

	[Fact]
	public void OnlyTheHerosParkCubesCount()
	{
		ParkArea area = Area(out Rigidbody car, out Collider cube);
		area.bar = Make<ParkInfo>("Bar");
		GameObject npc = Make("NpcCar");
		npc.AddComponent<Rigidbody>();
		// An NPC car entering the area does not set InParkArea.
		area.SendMessage("OnTriggerEnter", npc.AddComponent<Collider>());
		Assert.False(GTAGameRule.Sington().InParkArea);
		// The car body's collider is not a ParkCube, so the centre's hitCount stays 0.
		area.center.SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
		Assert.Equal(0, area.center.hitCount);
		// With only an NPC's ParkCube in the centre, the bar is destroyed within two frames.
		area.center.SendMessage("OnTriggerEnter", Make<Collider>("ParkCube", npc.transform));
		Frames(2);
		Assert.True(area != null && area.bar == null);
		area.SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
		// Entering and then leaving the area clears InParkArea again.
		area.SendMessage("OnTriggerExit", car.GetComponent<Collider>());
		Assert.False(GTAGameRule.Sington().InParkArea);
	}

	[Fact]
	public void ACarWithTwoParkCubesParksWhileOneStaysIn()
	{
		ParkArea area = Area(out Rigidbody car, out Collider cube);
		area.center.SendMessage("OnTriggerEnter", cube);
		area.center.SendMessage("OnTriggerEnter", Make<Collider>("ParkCube", car.transform));
		// The second ParkCube keeps the centre's count above zero after the first leaves, so the
		// car still parks.
		area.center.SendMessage("OnTriggerExit", cube);
		Seconds(2.1f);
		Assert.True(area == null);
	}
}
