// J33 Guns: loading the hero's guns, the ammo from the gun's tree into the gun data and the UI, clearing the gun.
using System.Collections.Generic;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using GameDataEditor;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Runs three gun tasks on a hero. HeroDataLoad drops the held gun and lists unlocked guns.
/// FreashGunData copies the gun tree's ammo into the stored gun data and the bullet text.
/// SetGameObjectEmpty clears the held gun and the IK target. Run starts a task, waits one frame,
/// then updates it. Gun re-reads stored data by key, so checks see what a task saved.
/// </summary>
public class J33_GunsTests : GameTest
{
	GameObject hero, gun;
	SetIKPosition ik;
	Text bullets;

	public J33_GunsTests()
	{
		hero = Make("Hero");
		ik = Make<SetIKPosition>("Hand", hero.transform);
		ik.target = Make("Grip").transform;
		gun = Make<BehaviorTree>("Gun").gameObject;
		GameObject ui = Make("UI");
		// The UI stays inactive while the UICenter fields are set, so any Awake or OnEnable it has
		// runs only after they are assigned.
		ui.SetActive(false);
		var center = ui.AddComponent<UICenter>();
		center.pause = center.win = center.fail = center.landInButton = center.landoutButton = Make("Panel");
		bullets = center.bulletText = Make<Text>("Bullets");
		ui.SetActive(true);
	}

	TaskStatus Run(Task t)
	{
		t.GameObject = hero;
		t.OnStart();
		Frames(1);
		return t.OnUpdate();
	}

	static GDEGunsData Gun(string key)
	{
		GDEGunsData data;
		Main.Sington().GetGameDate().TryGetCustom<string, object, GDEGunsData>(key, out data);
		return data;
	}

	[Fact]
	public void J33_Guns()
	{
		var guns = new SharedStringList { Value = new List<string>() };
		var heldGun = new SharedGameObject { Value = Make("OldGun") };
		var load = new HeroDataLoad { gunList = guns, ik = new SharedObject { Value = ik }, gun = heldGun };
		Assert.Equal(TaskStatus.Success, Run(load));
		Frames(1);
		// Unity's overloaded == is true for a destroyed object. The extra frame lets the Destroy
		// take effect.
		Assert.True(heldGun.Value == null);
		Assert.Null(ik.target);
		// An empty list ends up holding only gun1.
		Assert.Equal(new[] { "gun1" }, guns.Value);

		// The gun's tree has 12 rounds left: into gun1's data, saved, and shown.
		gun.GetComponent<BehaviorTree>().SetVariableValue("弹药数", 12);
		heldGun.Value = gun;
		var data = new SharedGunData { Value = Gun("gun1") };
		Assert.Equal(TaskStatus.Success, Run(new FreashGunData { gun = heldGun, nowGunData = data }));
		Assert.Equal(12, Gun("gun1").bullet);
		Assert.Equal("12", bullets.text);

		ik.target = gun.transform;
		// The IK target points at the gun first, so clearing it shows the task's effect.
		Assert.Equal(TaskStatus.Success, Run(new SetGameObjectEmpty { gameObj = heldGun, ik = new SharedObject { Value = ik } }));
		Assert.Null(heldGun.Value);
		Assert.Null(ik.target);
	}

	// No gun held: nothing destroyed, the list holds the unlocked guns; no gun: no ammo refreshed.
	[Fact]
	public void NoGunHeld()
	{
		var guns = new SharedStringList { Value = new List<string> { "gun1" } };
		Gun("gun2").isunlcok = true;
		Run(new HeroDataLoad { gunList = guns, ik = new SharedObject { Value = ik }, gun = new SharedGameObject() });
		// The list starts with gun1 but ends without repeating it.
		Assert.Equal(new[] { "gun1", "gun2" }, guns.Value);
		bullets.text = "";
		// With no gun held, the task fails, the text stays empty and gun1 keeps its stored 30.
		Assert.Equal(TaskStatus.Failure, Run(new FreashGunData { gun = new SharedGameObject(), nowGunData = new SharedGunData { Value = Gun("gun1") } }));
		Assert.Equal("", bullets.text);
		Assert.Equal(30, Gun("gun1").bullet);
	}
}
