// J20 Hero on foot: HeroPlayer moves, turns, jumps, punches, is knocked back, rides the ground; StateChange,
// ManEvents, GoUpTriger.
using System.Collections;
using System.Collections.Generic;
using BehaviorDesigner.Runtime;
using DarkTonic.MasterAudio;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

/// <summary>
/// Drives HeroPlayer through its walking, turning, jumping, punching, knockback and ground-riding.
/// It also covers StateChange, ManEvents and GoUpTriger. Hero sets the input axes first, then
/// builds the hero with an Animator, a CharacterController whose isGrounded the test sets, and the
/// FightState/CarState list. The tests advance time and compare position, yaw, animator bools,
/// notifications and played sounds with fixed values.
/// </summary>
public class J20_HeroOnFootTests : GameTest
{
	public class Notes : MonoBehaviour
	{
		public List<string> got = new List<string>();
		void RideCar(NotificationCenter.Notification n) { got.Add("RideCar " + ((Hashtable)n.objectdata)["RideCar"]); }
		void UnRideCar(NotificationCenter.Notification n) { got.Add("UnRideCar " + ((Hashtable)n.objectdata)["RideCar"]); }
	}

	static HeroPlayer Hero(bool grounded = true, float v = 0, float h = 0)
	{
		CrossPlatformInputManager.SetAxis("Vertical", v);
		CrossPlatformInputManager.SetAxis("Horizontal", h);
		GameObject g = Make("Hero");
		g.AddComponent<Animator>();
		g.AddComponent<CharacterController>().isGrounded = grounded;
		HeroPlayer hero = g.AddComponent<HeroPlayer>();
		hero.stateList = new[] { "FightState", "CarState" };
		return hero;
	}

	[Fact]
	public void J20_HeroOnFoot()
	{
		HeroPlayer hero = Hero(v: 1);
		Animator anim = hero.GetComponent<Animator>();
		Seconds(1);
		// A second forward takes z to 6; a second of backing then lowers it only to 5.
		Assert.Equal(6, hero.transform.position.z, 1);
		CrossPlatformInputManager.SetAxis("Vertical", -1);
		Seconds(1);
		Assert.Equal(5, hero.transform.position.z, 1);
		CrossPlatformInputManager.SetAxis("Vertical", 0);
		float y = hero.transform.position.y;
		CrossPlatformInputManager.SetButtonDown("Jump");
		Frames(3);
		Assert.True(anim.GetBool("Jump"));
		Assert.True(hero.transform.position.y > y);
		Host.PressKey(KeyCode.Q);
		Frames(1);
		Assert.True(anim.GetBool("Punch"));
		// The Punch bool clears within 0.55 s.
		Seconds(0.55f);
		Assert.False(anim.GetBool("Punch"));

		// Entering CarState sets nowState and sets that bool, clearing FightState's.
		new StateChange { stateName = "CarState" }.OnStateEnter(anim, default(AnimatorStateInfo), 0);
		Assert.Equal("CarState", hero.nowState);
		Assert.True(anim.GetBool("CarState"));
		Assert.False(anim.GetBool("FightState"));

		GameObject man = Make("Man");
		BehaviorTree tree = man.AddComponent<BehaviorTree>();
		man.AddComponent<ManEvents>();
		man.SendMessage("Punch", "Small");
		man.SendMessage("Punched", "Big");
		// ManEvents turns each Punch and Punched message into a tree event, with the message's
		// string as its argument.
		Assert.Equal(new[] { "Punch Small", "Punched Big" }, tree.sentEvents.ConvertAll(e => e.name + " " + e.args[0]));

		VehicleController car = Make<VehicleController>("Car");
		GoUpTriger up = Make<GoUpTriger>("GoUp");
		up.car = car.gameObject;
		Notes notes = Make<Notes>("Notes");
		NotificationCenter.DefaultCenter.AddObserver(notes, "RideCar");
		NotificationCenter.DefaultCenter.AddObserver(notes, "UnRideCar");
		Host.PressKey(KeyCode.V);
		Frames(1);
		// Without a rider in the trigger, V starts no fade.
		Assert.Null(GameObject.Find("FadeEffect"));
		up.SendMessage("OnTriggerEnter", Make<Collider>("Rider"));
		Host.PressKey(KeyCode.V);
		// At 0.9 s after V the car is not usable yet and the fade is up; by 1.1 s it is usable.
		Seconds(0.9f);
		Assert.False(car.isCanUse);
		Assert.NotNull(GameObject.Find("FadeEffect"));
		Seconds(0.2f);
		Assert.True(car.isCanUse);
		Host.PressKey(KeyCode.C);
		// C makes the car unusable within 1.1 s, and the fade is gone a second later.
		Seconds(1.1f);
		Assert.False(car.isCanUse);
		Seconds(1);
		Assert.Null(GameObject.Find("FadeEffect"));
		Assert.Equal(new[] { "RideCar " + up, "UnRideCar " + up }, notes.got);
		hero.SendMessage("Punch", "Small");
		new BD_PunchMessDetect().Punch("Small");
		// The two Ride sounds come from V and C; the two Punch sounds come from the hero's message
		// and BD_PunchMessDetect.
		Assert.Equal(new[] { "Ride", "Ride", "Punch", "Punch" }, MasterAudio.playedSounds);
	}

	[Theory]
	[InlineData(1, 50)]
	[InlineData(-1, -50)]
	public void TurningIsMirroredWhenBacking(float v, float yaw)
	{
		HeroPlayer hero = Hero(v: v, h: 1);
		Seconds(0.5f);
		// Half a second gives 50 degrees of yaw. Backing mirrors it to -50, which (yaw+360)%360
		// turns into 310.
		Assert.Equal((yaw + 360) % 360, hero.transform.eulerAngles.y, 1);
	}

	[Fact]
	public void JumpsOnlyWhenGroundedAndPunchRestartsItsTimer()
	{
		HeroPlayer hero = Hero(false);
		Animator anim = hero.GetComponent<Animator>();
		Frames(1);
		CrossPlatformInputManager.SetButtonDown("Jump");
		Frames(2);
		// In the air the jump button is ignored.
		Assert.False(anim.GetBool("Jump"));
		Host.PressKey(KeyCode.Q);
		Seconds(0.3f);
		// The second punch at 0.3 s restarts the timer, so Punch is still set at 0.7 s and clears
		// by 0.9 s.
		Host.PressKey(KeyCode.Q);
		Seconds(0.4f);
		Assert.True(anim.GetBool("Punch"));
		Seconds(0.2f);
		Assert.False(anim.GetBool("Punch"));
	}

	[Theory]
	[InlineData("Small", -0.1f, "Hited")]
	[InlineData("Big", -0.5f, "360SpinDeath")]
	[InlineData("Other", 0f, null)]
	public void PunchedPushesBack(string type, float z, string trigger)
	{
		HeroPlayer hero = Hero();
		Frames(1);
		hero.SendMessage("Punched", type);
		Seconds(2);
		// Small pushes back 0.1, Big pushes back 0.5 and any other type does not move the hero.
		Assert.Equal(z, hero.transform.position.z, 1);
		if (trigger != null) Assert.True(hero.GetComponent<Animator>().GetBool(trigger));
		// Hurted_Man plays for every type, including one that starts no animation.
		Assert.Equal(new[] { "Hurted_Man" }, MasterAudio.playedSounds);
	}

	[Fact]
	public void RidesTheGroundOnlyWhileGrounded()
	{
		HeroPlayer hero = Hero();
		hero.groundTransform = Make("Platform").transform;
		Frames(1);
		hero.groundTransform.position = new Vector3(2, 0, 0);
		Frames(2);
		// While grounded the hero moves along with the platform's 2-unit shift.
		Assert.Equal(2, hero.transform.position.x, 3);
		hero.GetComponent<CharacterController>().isGrounded = false;
		Frames(1);
		hero.groundTransform.position = new Vector3(5, 0, 0);
		Frames(2);
		// Once off the ground, the hero stays at x 2 when the platform moves to 5.
		Assert.Equal(2, hero.transform.position.x, 3);
	}

	[Fact]
	public void FightStateTakesInputOnlyTowardFightStand()
	{
		HeroPlayer hero = Hero(v: 1);
		Frames(1);
		hero.SendMessage("ChangeState", "FightState");
		float z = hero.transform.position.z;
		Frames(5);
		// In FightState, forward input moves nothing until the animator reaches FightStand.
		Assert.Equal(z, hero.transform.position.z);
		hero.GetComponent<Animator>().CrossFade("FightStand", 1);
		Frames(5);
		// Five frames then add 0.6, which is 0.12 a frame.
		Assert.Equal(z + 0.6f, hero.transform.position.z, 3);
	}
}
