// J26 Aim and input: aim point, shooting view and camera height, nearest angle, ray, touch axis.
using System.Collections.Generic;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using Xunit;

public class J26_AimAndInputTests : GameTest
{
	static Vector3 V(float x, float y, float z) => new Vector3(x, y, z);
	static SharedTransform T(Transform t) => new SharedTransform { Value = t };

	static void Near(Vector3 e, Vector3 a) => Assert.True(Vector3.Distance(e, a) < 1e-3f, e + " != " + a);

	static TaskStatus[] Tick(Transform t, params Task[] tasks)
	{
		foreach (Task task in tasks) {
			task.GameObject = t.gameObject;
			task.OnStart();
		}
		Frames(1);
		return System.Array.ConvertAll(tasks, task => task.OnUpdate());
	}

	static Transform At(string name, Transform parent, Vector3 local)
	{
		Transform t = Make(name, parent).transform;
		t.localPosition = local;
		return t;
	}

	Transform hero, shoulder, aim;
	HeroShootViewDeal view;
	SharedFloat blend = 0;

	public J26_AimAndInputTests()
	{
		hero = Make("Hero", Make("Root").transform).transform;
		shoulder = At("Shoulder", hero, V(0, 1.5f, 0));
		aim = At("Aim", hero, V(0, 1.5f, 10));
		view = new HeroShootViewDeal { aimingPointTarget = T(aim), originalPoint = T(shoulder),
			angle = blend, XAxis = "AimX", YAxis = "AimY", IsNpc = false };
	}

	[Fact]
	public void J26_AimAndInput()
	{
		// The touch axes turn the aim 90 degrees right (450 · speed 10 · 0.02 s); the body turns to it.
		ETCInput.SetAxis("AimX", 450);
		ETCInput.SetAxis("AimY", 0);
		SharedFloat x = 0;
		var cam = Make<SmoothFollow>("Camera");
		cam.target = hero;
		var height = new SetLANVOZACameraHeight { camera = new SharedGameObject { Value = cam.gameObject }, centerHeight = 3, heightValue = blend, range = 2 };
		Tick(hero, new InputAxieUpdate { inputValue = x, inputAxis = "AimX" }, view, height);
		Assert.Equal(450, x.Value);
		Near(V(10, 1.5f, 0), aim.position);
		Near(Vector3.right, hero.forward);
		Assert.Same(hero, aim.parent);
		Assert.Equal(0.5f, blend.Value, 3);
		// 45 degrees up is held at the 30 limit: blend 30/90 + 0.5, camera 3 + 4/3.
		ETCInput.SetAxis("AimX", 0);
		ETCInput.SetAxis("AimY", 225);
		Tick(hero, view);
		ETCInput.SetAxis("AimY", 0);
		Tick(hero, view, height);
		Near(V(10 * Mathf.Cos(30 * Mathf.Deg2Rad), 6.5f, 0), aim.position);
		Assert.Equal(5 / 6f, blend.Value, 3);
		Frames(1);
		Assert.Equal(3 + 4 / 3f, cam.transform.position.y, 3);

		// The aim point eases a fifth of the way (speed 10 · 0.02 s) to the target plus offset.
		Transform point = Make("Point").transform, target = At("Target", null, V(10, 0, 0));
		Tick(hero, new AimToTarget { aim = T(point), target = T(target), offset = Vector3.up });
		Near(V(2, 0.2f, 0), point.position);

		// The nearest in angle to the body's forward (+x) wins, height aside; the ray starts at it.
		Transform far = At("Far", null, V(10, 0, 10)), near = At("Near", null, V(10, 9, 1)), back = At("Back", null, V(-5, 0, 0));
		near.eulerAngles = V(0, 90, 0);
		SharedTransform found = new SharedTransform();
		SharedVector3 origin = Vector3.zero, direction = Vector3.zero;
		Tick(hero, new BD_GetNestAngleFromTansfroms { list = new SharedTransformList { Value = new List<Transform> { far, near, back } }, target = found },
			new GetRayInfoFromTransfrom { target = found, vec1 = origin, vec2 = direction });
		Assert.Same(near, found.Value);
		Assert.Equal(near.position, origin.Value);
		Near(Vector3.right, direction.Value);
	}

	// An NPC's aim stays where it is whatever the sticks say: -45 degrees gives 0, level 0.5, 45 gives 1.
	[Theory]
	[InlineData(-45, 0)]
	[InlineData(0, 0.5f)]
	[InlineData(45, 1)]
	public void NpcBlendFromElevation(float elevation, float expected)
	{
		ETCInput.SetAxis("AimX", 450);
		view.IsNpc = true;
		view.maxLimit = 60;
		view.minLimit = -60;
		aim.localPosition = V(0, 1.5f, 0) + Quaternion.Euler(-elevation, 0, 0) * V(0, 0, 10);
		Tick(hero, view);
		Assert.Equal(expected, blend.Value, 3);
		Near(Vector3.forward, hero.forward);
	}

	// No target, the task's own transform, or an empty list: Failure.
	[Fact]
	public void NothingToAimAtFails()
	{
		var aimTask = new AimToTarget { aim = T(aim), target = new SharedTransform() };
		var nearest = new BD_GetNestAngleFromTansfroms { list = new SharedTransformList { Value = new List<Transform>() } };
		Assert.Equal(new[] { TaskStatus.Failure, TaskStatus.Failure }, Tick(hero, aimTask, nearest));
		aimTask.target.Value = hero;
		Assert.Equal(TaskStatus.Failure, Tick(hero, aimTask)[0]);
		Near(V(0, 1.5f, 10), aim.position);
	}
}
