// J27 Conditions: each condition's Success and Failure.
using System.Collections.Generic;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using BehaviorDesigner.Runtime.Tasks.Movement;
using GameDataEditor;
using UnityEngine;
using Xunit;
using Car = StateEnum.CarState;
using Human = StateEnum.HumanState;

public class J27_ConditionsTests : GameTest
{
	static SharedTransform T(GameObject g) => new SharedTransform { Value = g.transform };
	static SharedGameObject G(GameObject g) => new SharedGameObject { Value = g };

	GameObject me;

	public J27_ConditionsTests()
	{
		me = Make("Me");
	}

	/// <summary>
	/// Runs the full awake, start, one frame, update cycle on a task bound to me.
	/// </summary>
	TaskStatus Run(Task t)
	{
		Bind(t, me);
		t.OnAwake();
		t.OnStart();
		Frames(1);
		return t.OnUpdate();
	}

	/// <summary>
	/// A null yes skips the Success case; every task in no must fail.
	/// </summary>
	void Check(Task yes, params Task[] no)
	{
		if (yes != null)
			Assert.Equal(TaskStatus.Success, Run(yes));
		foreach (Task t in no)
			Assert.Equal(TaskStatus.Failure, Run(t));
	}

	/// <summary>
	/// Places an object on the z axis at the given distance from me and tags it Enemy.
	/// </summary>
	static GameObject At(string name, float z)
	{
		GameObject g = Make(name);
		g.transform.position = new Vector3(0, 0, z);
		g.tag = "Enemy";
		return g;
	}

	[Fact]
	public void J27_Conditions()
	{
		SharedCarStateVariable car = (Car)2;
		// State 2 is in the list {1, 2}, so the first succeeds; it is not in {3}, so the second
		// fails.
		Check(new CarStateDetect { nowState = car, detectList = new[] { (Car)1, (Car)2 } }, new CarStateDetect { nowState = car, detectList = new[] { (Car)3 } });
		SharedHumanState human = (Human)4;
		Check(new HumanStateDetect { nowState = human, detectList = new[] { (Human)4 } }, new HumanStateDetect { nowState = human, detectList = new[] { (Human)1 } });
		var other = Make<BehaviorTree>("Other");
		// The other tree holds the same shared variable under "State", so the task reads 4 through
		// the name.
		other.SetVariable("State", human);
		Check(new HumanStateDetectFromOther { target = T(other.gameObject), valueName = "State", detectList = new[] { (Human)3, (Human)4 } },
			new HumanStateDetectFromOther { target = T(other.gameObject), valueName = "State", detectList = new[] { (Human)3 } });
		me.AddComponent<Animator>().Play("Run");
		Check(new BD_NowIsTheState { state = "Run" }, new BD_NowIsTheState { state = "Idle" });
		GameObject gun = Make("Gun");
		// With no object set, the task counts as empty and succeeds. A live gun object makes it
		// fail.
		Check(new ObjectIsEmpty(), new ObjectIsEmpty { obj = G(gun) });
		Check(new IsGunEmpty(), new IsGunEmpty { gun = G(gun) });
		// Zero bullets succeeds; three bullets fails.
		Check(new IsGunBulletEmpty { gundata = new GDEGunsData("gun1") { bullet = 0 } }, new IsGunBulletEmpty { gundata = new GDEGunsData("gun1") { bullet = 3 } });
		// Within 5 of me by the tag Enemy (the nearer found; none from 2 behind me), or of a given target.
		GameObject near = At("Near", 4), far = At("Far", 9);
		var list = new SharedTransformList();
		var found = new SharedTransform();
		// Near at 4 is inside 5 and far at 9 is not, so the list holds only near. With the -2
		// offset the check starts at z = -2, which puts near 6 away, so it fails.
		Check(new WithInDistancList { magnitude = 5, lineOfSight = true, objects = list, objectTag = "Enemy", foundObject = found },
			new WithInDistancList { magnitude = 5, offset = new Vector3(0, 0, -2), objectTag = "Enemy" });
		Assert.Same(near.transform, found.Value);
		Assert.Equal(new[] { near.transform }, list.Value);
		// Near at 4 succeeds; far at 9 fails.
		Check(new WithInDistanceWithTarget { magnitude = 5, lineOfSight = true, foundObject = T(near) }, new WithInDistanceWithTarget { magnitude = 5, foundObject = T(far) });
	}

	// Edges: an empty state list, a destroyed or inactive object, no gun data, no animator, no variable on
	// the other tree, no target, a target exactly at the distance.
	[Fact]
	public void EdgesOfTheConditions()
	{
		GameObject gone = Make("Gone"), off = Make("Off");
		// Object.Destroy takes effect at the end of the frame, and Run advances a frame before the
		// update sees it.
		Object.Destroy(gone);
		off.SetActive(false);
		// A destroyed object counts as empty, and so does an inactive one on the next line.
		Check(new ObjectIsEmpty { obj = G(gone) });
		Check(new IsGunEmpty { gun = G(off) });
		var other = Make<BehaviorTree>("Other").gameObject;
		// The variable is missing on the other tree. The only console output is the name of the
		// task's object, and the task fails.
		string log = Output(() => Check(null, new HumanStateDetectFromOther { target = T(other), valueName = "State", detectList = new[] { (Human)0 } }));
		Assert.Equal("Me", log.Trim());
		// Edge sits at exactly 5, which must fail, so the distance has to be strictly less than
		// the magnitude.
		GameObject edge = At("Edge", 5);
		Check(null, new HumanStateDetect { detectList = new Human[0] }, new CarStateDetect { detectList = new Car[0] }, new IsGunBulletEmpty(),
			new BD_NowIsTheState { state = "" }, new HumanStateDetectFromOther(), new WithInDistanceWithTarget { magnitude = 5 },
			new WithInDistanceWithTarget { magnitude = 5, foundObject = T(edge) }, new WithInDistancList { magnitude = 5, objectTag = "Enemy" });
	}

	// Given objects and no tag: they are the candidates, and the matches are found anew each tick.
	[Fact]
	public void WithInDistancListChecksTheGivenObjectsEachTick()
	{
		GameObject near = At("Near", 4), far = At("Far", 9);
		var list = new SharedTransformList { Value = new List<Transform> { far.transform, near.transform } };
		var within = new WithInDistancList { magnitude = 5, objects = list };
		Assert.Equal(TaskStatus.Success, Run(within));
		// With no tag, the given list is the candidate set and is rewritten to hold only the
		// matches.
		Assert.Equal(new[] { near.transform }, list.Value);
		near.transform.position = new Vector3(0, 0, 8);
		Frames(1);
		// Only OnUpdate runs, without a new start, so the distance is measured again each tick.
		Assert.Equal(TaskStatus.Failure, within.OnUpdate());
	}
}
