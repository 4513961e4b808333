// J10 Level start: GTAGameRule.Start loads the level, the player with his stats, the camera, the car and the music.
// LevelTest builds the Game scene the level jobs (J10-J15) share.
using System;
using BehaviorDesigner.Runtime;
using DarkTonic.MasterAudio;
using PathologicalGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Shared base for the level tests. Level must run first: it fills rule, ui, cam and pool. Player,
/// DriveOwnCar and the helpers all read those fields, and rule is null before Level.
/// </summary>
public abstract class LevelTest : GameTest
{
	protected GTAGameRule rule;
	protected UICenter ui;
	protected SmoothFollow cam;
	protected SpawnPool pool;

	/// <summary>
	/// Returns whatever the rule holds in its player field, so it is only meaningful once the
	/// rule's Start has run inside Level.
	/// </summary>
	protected GameObject Player { get { return rule.player; } }

	// A car prefab: CARNPC, a tree, a body, and its door trigger "Land" with the exit point "Door".
	protected static GameObject Car(string name, Action<LandTriger> build = null)
	{
		// The build callback runs after the door trigger exists, so a caller can set replacement
		// fields on the LandTriger before the prefab is registered.
		return Prefab("Car/" + name, g => {
			g.AddComponent<CARNPC>();
			g.AddComponent<BehaviorTree>();
			g.AddComponent<Rigidbody>();
			LandTriger t = Make<LandTriger>("Land", g.transform);
			t.peoplePoint = Make("Door", t.transform).transform;
			// Door sits 2 units along the trigger's local x, so a test can compare the player's
			// exit position with the world position of Land/Door on a moved or tilted car.
			t.peoplePoint.localPosition = new Vector3(2, 0, 0);
			if (build != null) build(t);
		});
	}

	// The prefabs, NPCPool, camera rig, HUD and rule of the Game scene; one frame runs the rule's Start.
	protected void Level(bool editorMode = false)
	{
		// The prefab name follows the user's nowlevel, so a test that sets nowlevel before Level
		// gets Level1, Level3 and so on. PlayerCarPosition is rotated 90° about y, which maps
		// forward to +x; J10 checks the spawned car against that.
		GameObject level = Prefab("Level/Level" + Main.Sington().GetUserData().nowlevel, g => {
			Transform p = Make("PlayerPosition", g.transform).transform;
			p.position = new Vector3(10, 5, 20);
			p.rotation = Quaternion.Euler(90, 0, 0);
			Transform c = Make("PlayerCarPosition", p).transform;
			c.position = new Vector3(14, 5, 20);
			c.rotation = Quaternion.Euler(0, 90, 0);
		});
		// Only in editor mode is a copy of the level instantiated here; otherwise the rule is left
		// to bring the level itself during Start.
		if (editorMode) UnityEngine.Object.Instantiate(level);
		Prefab("Player/man1", g => {
			g.AddComponent<CharacterController>();
			g.AddComponent<BehaviorTree>();
			// The Aim child is the transform J10 expects the camera to use as its lookTarget.
			g.AddComponent<Player_ExBt>().瞄准点 = Make("Aim", g.transform).transform;
		});
		Transform root = Make("Game").transform;
		// The root stays inactive while every reference is wired, so no component on it wakes up
		// half-configured; activating it at the end runs them all together.
		root.gameObject.SetActive(false);
		pool = Make<SpawnPool>("NPCPool", root);
		// NPCPool starts with one prefab pool for UserCar1, and Count stays 0 until the rule
		// spawns the own car, about 0.5 s into the level.
		pool.prefabPools.Add(new PrefabPool(Car("UserCar1").transform));
		Make<ETCButton>("ChangeGun", root);
		cam = Make<SmoothFollow>("Camera", root);
		cam.height = 4;
		// The rule switches these camera children on and off; GameObject.Find only returns active
		// objects, so tests use it to tell which camera mode is live.
		foreach (string n in new[] { "FightCamera", "Car", "Dead" }) Make(n, cam.transform);
		Transform hud = Make("HUD", root).transform;
		foreach (string n in new[] { "Normal", "Joystick", "Shot", "carCtrl", "ShowMission", "TimeDanger", "Star1", "Star2", "Star3", "winOver" })
			Make<UITween>(n, hud);
		ui = Make<UICenter>("UI", root);
		// Each public Text or Image field of UICenter gets a HUD child named after the field.
		// Fields of those two types are covered without listing them, and each can be found by the
		// field's name.
		foreach (var f in typeof(UICenter).GetFields()) {
			if (f.FieldType == typeof(Text)) f.SetValue(ui, Make<Text>(f.Name, hud));
			if (f.FieldType == typeof(Image)) f.SetValue(ui, Make<Image>(f.Name, hud));
		}
		ui.pause = Make<UITween>("Pause", hud).gameObject;
		ui.win = Make<UITween>("win", hud).gameObject;
		ui.fail = Make<UITween>("Fail", hud).gameObject;
		ui.landInButton = Make("LandIn", hud);
		ui.landoutButton = Make<Image>("LandOut", hud).gameObject;
		// Index 0 is gun1 and index 1 is gun2; J14 checks which one is active after a gun change.
		ui.gunIconList = new[] { Make("gun1", hud), Make("gun2", hud) };
		rule = Make<GTAGameRule>("Rule", root);
		rule.lanvozaCamera = cam;
		rule.ui = ui;
		rule.editorMode = editorMode;
		// Captured log output must not mention an exception, so a Start that trips over a missing
		// reference fails here rather than in a later, less obvious assert.
		Assert.DoesNotContain("Exception", Output(() => {
			root.gameObject.SetActive(true);
			Frames(1);
		}));
	}

	// The car LoadCar brought (after 0.5 s), entered through its door trigger.
	protected Transform DriveOwnCar()
	{
		// 0.6 s passes the 0.5 s delay before the own car is spawned, so the pool has a child to
		// take.
		Seconds(0.6f);
		Transform car = pool.transform.GetChild(0);
		// SendMessage stands in for the physics callback, telling the door trigger that the
		// player's collider entered it before LandInCar is called.
		car.GetComponentInChildren<LandTriger>().SendMessage("OnTriggerEnter", Player.GetComponent<Collider>());
		rule.LandInCar();
		// Getting in completes over time; the second wait lets the rule finish switching the
		// player, camera and HUD to the car.
		Seconds(0.6f);
		return car;
	}

	protected static bool Near(Vector3 a, Vector3 b)
	{
		// A distance tolerance of 0.001 absorbs float error from transform maths when comparing
		// positions and directions.
		return (a - b).magnitude < 0.001f;
	}

	protected static bool Shown(string panel)
	{
		// A panel counts as shown only when its scale is exactly one. The panel must be active: if
		// Find returns null, reading its transform throws.
		return GameObject.Find(panel).transform.localScale == Vector3.one;
	}

	protected object Var(GameObject g, string name)
	{
		// The value comes back boxed, so callers must compare it with the same type, such as 120f
		// rather than 120.
		return g.GetComponent<BehaviorTree>().GetVariable(name).GetValue();
	}
}

public class J10_LevelStartTests : LevelTest
{
	[Fact]
	public void J10_LevelStart()
	{
		var man = Main.Sington().GetUserData().nowChar;
		// These three stat levels and the level-1 time of 150 give the expected fist attack 14, hp
		// and max hp 120, speed 6.5 and a clock just under 150.
		man.nowPowerLevel = 2;
		man.nowHpLevel = 1;
		man.nowSpeedLevel = 3;
		Main.Sington().GetNowLevelData(1).Time = 150;
		Level();
		Assert.True(Near(new Vector3(10, 5, 20), Player.transform.position));
		Assert.True(Near(Vector3.forward, Player.transform.forward));
		Player_ExBt bt = Player.GetComponent<Player_ExBt>();
		Assert.Equal(new[] { 14f, 120, 120, 6.5f }, new[] { bt.拳头攻击力, bt.生命值, bt.最大生命值, bt.移动速度 });
		Assert.Equal(120f, Var(Player, "最大生命值"));
		Assert.Equal(cam.gameObject, Var(Player, "摄像机"));
		// One frame has already ticked the countdown, so the clock sits slightly below the 150 it
		// was loaded with.
		Assert.InRange(rule.time, 149.9f, 150);
		Assert.Equal("man1", ui.head.sprite.name);
		Assert.Same(Player.transform, cam.target);
		Assert.Same(bt.瞄准点, cam.lookTarget);
		Assert.True(GameObject.Find("FightCamera") && !GameObject.Find("Dead"));
		Assert.Same(Player, GlobalVariables.Instance.GetVariable("Player").GetValue());
		// Exactly one interstitial has been shown by the time the level has started.
		Assert.Single(ZallalinSDK.Instance().shownInterstitials);

		// At 0.4 s the camera rests 4 units above the player, matching cam.height, and the car has
		// not yet been spawned.
		Seconds(0.4f);
		Assert.True(Near(Player.transform.position + Vector3.up * 4, cam.transform.position));
		Assert.Equal(0, pool.Count);
		Assert.Equal("InGame", MasterAudio.currentPlaylist);
		// By about 0.52 s the car is spawned at PlayerCarPosition, at (14,5,20) facing +x, with
		// autoCull off on both the component and the behaviour tree.
		Seconds(0.12f);
		Transform car = pool.transform.GetChild(0);
		Assert.Equal(1, pool.Count);
		Assert.True(Near(new Vector3(14, 5, 20), car.position));
		Assert.True(Near(Vector3.right, car.forward));
		Assert.False(car.GetComponent<CARNPC>().autoCull);
		Assert.Equal(false, Var(car.gameObject, "autoCull"));
		// Find returns null here, so PlayerPosition is no longer an active object after the start.
		Assert.Null(GameObject.Find("PlayerPosition"));
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void ChangeGunShownOnlyWithAnUnlockedGun(bool unlocked)
	{
		// The current gun's isunlcok flag alone decides whether the ChangeGun button is visible.
		Main.Sington().GetUserData().nowGun.isunlcok = unlocked;
		Level();
		Assert.Equal(unlocked, GameObject.Find("ChangeGun").GetComponent<ETCButton>().visible);
	}
}
