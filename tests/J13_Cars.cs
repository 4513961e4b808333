// J13 Cars: the door trigger, getting in and out of the own car, swapping a pooled NPC car for its drivable copy.
using BehaviorDesigner.Runtime;
using DarkTonic.MasterAudio;
using PathologicalGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J13_CarsTests : LevelTest
{
	[Fact]
	public void J13_Cars()
	{
		Level();
		// After DriveOwnCar, 1.2 s have passed and the player is in the own car, which was the
		// only sound source so far (Ride).
		Transform car = DriveOwnCar();
		Assert.Equal(new[] { "Ride" }, MasterAudio.playedSounds);
		Assert.True(rule.inCar);
		Assert.Same(car.gameObject, rule.car);
		Assert.False(Player.activeSelf);
		Assert.Same(car, cam.target);
		Assert.Same(car.gameObject, GlobalVariables.Instance.GetVariable("Car").GetValue());
		Assert.True(GameObject.Find("Car") && !GameObject.Find("FightCamera"));
		Assert.True(Shown("carCtrl") && !Shown("Normal") && !Shown("Joystick"));
		Assert.True(ui.landoutButton.activeSelf && !ui.landInButton.activeSelf);
		// Inside a park area, the get-out button stays active but its Image is disabled, so it is
		// hidden without changing the landout state the later asserts check.
		rule.InParkArea = true;
		Frames(1);
		Assert.False(ui.landoutButton.GetComponent<Image>().enabled);

		car.position = new Vector3(30, 6, 0);
		// The car is raised and tilted before getting out; the player must still land on the
		// Land/Door point and stand upright, with up equal to world up.
		car.rotation = Quaternion.Euler(20, 45, 10);
		rule.AutuGetOutCar();
		Seconds(0.6f);
		Assert.False(rule.inCar);
		Assert.True(Player.activeSelf);
		Assert.True(Near(car.Find("Land/Door").position, Player.transform.position));
		Assert.True(Near(Vector3.up, Player.transform.up));
		Assert.Same(Player.transform, cam.target);
		Assert.True(GameObject.Find("FightCamera") && !GameObject.Find("Car"));
		Assert.True(Shown("Normal") && Shown("Joystick") && !Shown("carCtrl"));
		Assert.False(ui.landoutButton.activeSelf);
	}

	// The NPC car goes back to NPCPool; the drivable copy takes its hp, state and destroyTime, and hands them back.
	[Theory]
	[InlineData(40f, true)]
	[InlineData(0f, false)]
	public void NpcCarSwappedForDrivableCopy(float hp, bool noDriver)
	{
		Level();
		GameObject drive = Car("Drive1");
		// The NPC car's trigger is set to replace itself with the Drive1 prefab. CreatePrefabPool
		// registers it in NPCPool, so Spawn can create it by name.
		pool.CreatePrefabPool(new PrefabPool(Car("NpcCar1", t => {
			t.needReplance = true;
			t.nowTarget = "NpcCar1";
			t.rePlaceTarget = drive;
		}).transform));
		Transform npc = pool.Spawn("NpcCar1");
		npc.position = new Vector3(50, 5, 0);
		BehaviorTree tree = npc.GetComponent<BehaviorTree>();
		// hp, destroyTime and state are expected to carry over to the copy; speed is set as a
		// control and must not exist on the copy's tree.
		tree.SetVariableValue("hp", hp);
		tree.SetVariableValue("destroyTime", 7f);
		tree.SetVariableValue("state", 2);
		tree.SetVariableValue("speed", 3f);
		npc.GetComponentInChildren<LandTriger>().SendMessage("OnTriggerEnter", Player.GetComponent<Collider>());
		rule.LandInCar();
		Seconds(0.6f);
		GameObject copy = rule.car;
		Assert.Equal("Drive1(Clone)", copy.name);
		Assert.False(npc.gameObject.activeSelf);
		// The drivable copy takes the NPC car's place while the NPC car is deactivated.
		Assert.True(Near(npc.position, copy.transform.position));
		Assert.Same(copy.transform, cam.target);
		Assert.Equal(hp, Var(copy, "hp"));
		Assert.Equal(7f, Var(copy, "destroyTime"));
		Assert.Equal(2, Var(copy, "state"));
		Assert.Null(copy.GetComponent<BehaviorTree>().GetVariable("speed"));

		copy.transform.position = new Vector3(60, 5, 0);
		// The copy's destroyTime is changed to 9 to prove values flow back to the NPC car on exit.
		copy.GetComponent<BehaviorTree>().SetVariable("destroyTime", new SharedFloat { Value = 9 });
		rule.LandOutCar();
		Seconds(0.6f);
		// Unity's null check on a destroyed object is false, so this proves the copy was
		// destroyed.
		Assert.False(copy);
		Assert.True(npc.gameObject.activeSelf);
		// The NPC car comes back at the copy's last position, raised 0.5 in y: (60,5,0) becomes
		// (60,5.5,0).
		Assert.True(Near(new Vector3(60, 5.5f, 0), npc.position));
		Assert.Equal(9f, Var(npc.gameObject, "destroyTime"));
		// noDriver comes out true for the row with hp 40 and false for the row with hp 0.
		Assert.Equal(noDriver, Var(npc.gameObject, "noDriver"));
		Assert.False(npc.GetComponent<CARNPC>().autoCull);
		Assert.True(Near(npc.Find("Land/Door").position, Player.transform.position));
	}

	// Only the player on foot counts; leaving an older trigger keeps the newer; no trigger left means no ride.
	[Fact]
	public void NewestTriggerWins()
	{
		Level();
		Collider hero = Player.GetComponent<Collider>();
		LandTriger a = Make<LandTriger>("A"), b = Make<LandTriger>("B");
		// A collider that is not the player's leaves the get-in button hidden.
		a.SendMessage("OnTriggerEnter", Make<Collider>("Other"));
		Assert.False(ui.landInButton.activeSelf);
		a.SendMessage("OnTriggerEnter", hero);
		b.SendMessage("OnTriggerEnter", hero);
		// Leaving the older trigger a keeps b, the newer one, as the current trigger.
		a.SendMessage("OnTriggerExit", hero);
		Assert.Same(b, rule.landTriger);
		Assert.True(ui.landInButton.activeSelf);
		rule.LandInCar();
		// Leaving b right after LandInCar, before the ride completes, cancels it: after 0.6 s the
		// player is still on foot with the fight camera on.
		b.SendMessage("OnTriggerExit", hero);
		Assert.False(ui.landInButton.activeSelf);
		Seconds(0.6f);
		Assert.False(rule.inCar);
		Assert.True(Player.activeSelf && GameObject.Find("FightCamera"));
		rule.AutuGetOutCar();
		// Across the whole sequence, including getting out while not in a car, exactly one sound
		// has been played.
		Assert.Single(MasterAudio.playedSounds);
	}
}
