// J24 Driving: AdvancedCarMove and EasyCarMove speed up, steer and take the next waypoint.
using System.Collections.Generic;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;
using Xunit;

/// <summary>
/// Runs the AdvancedCarMove and EasyCarMove tasks outside a tree against three waypoints: w1 leads
/// to w2, the last point, which connects to link. Car binds a task to a falling rigidbody through
/// its shared fields, and Drive advances frame by frame, requiring Running each time. The main test
/// checks the speed ramp, the velocity cap, the steering toward w1 and the two waypoint handoffs
/// for both tasks, then EasyCarMove's wheel spin; the theory covers AdvancedCarMove's hit avoidance
/// and bearing.
/// </summary>
public class J24_DrivingTests : GameTest
{
	GTATriger w1, w2, link;

	public J24_DrivingTests()
	{
		w1 = Point("W1", 3, 20);
		w2 = Point("W2", 0, 40);
		link = Point("Link", 50, 40);
		w1.next = w2;
		// w2 is the road's last point, so the car goes on through connectTrigers to link.
		w2.islast = true;
		w2.connectTrigers = new List<GTATriger> { link };
	}

	static GTATriger Point(string name, float x, float z)
	{
		GTATriger p = Make<GTATriger>(name);
		p.transform.position = new Vector3(x, 0, z);
		return p;
	}

	// A car falling at 3 a second, its task bound as a tree binds it.
	static Rigidbody Car(Action task, Transform target)
	{
		Rigidbody car = Make<Rigidbody>("Car");
		// The downward 3 lets the test check that the task keeps the vertical velocity.
		car.velocity = new Vector3(0, -3, 0);
		task.GameObject = car.gameObject;
		SetField(task, "carBody", new SharedGameObject { Value = car.gameObject });
		SetField(task, "target", new SharedTransform { Value = target });
		if (task is AdvancedCarMove a) {
			// AdvancedCarMove reads three hit flags; the theory sets them after Car returns.
			a.fhit = new SharedBool();
			a.rhit = new SharedBool();
			a.lhit = new SharedBool();
		}
		task.OnAwake();
		task.OnStart();
		return car;
	}

	static void Drive(Action task, int frames)
	{
		for (int i = 0; i < frames; i++) {
			Frames(1);
			Assert.Equal(TaskStatus.Running, task.OnUpdate());
		}
	}

	static Transform Target(Action task) => GetField<SharedTransform>(task, "target").Value;
	static float Speed(Action task) => GetField<SharedFloat>(task, "nowSpeed").Value;

	[Fact]
	public void J24_Driving()
	{
		Transform wheel = Make("Wheel").transform;
		var easy = new EasyCarMove { wheels = new SharedTransformList { Value = new List<Transform> { wheel } } };
		foreach (Action task in new Action[] { new AdvancedCarMove(), easy }) {
			Rigidbody car = Car(task, w1.transform);
			Drive(task, 25);
			// Speed reaches 5 after 25 frames, 0.2 a frame, and is held at 10 after 55.
			Assert.Equal(5, Speed(task), 3);
			Drive(task, 30);
			Assert.Equal(10, Speed(task));
			Assert.Equal(new Vector3(0, -3, 10), car.velocity);
			// The bearing from the origin to w1 at (3,0,20) is atan(3/20), about 0.149 rad; at
			// speed 10 that gives a turn of about 1.49.
			Assert.Equal(Mathf.Atan(3 / 20f) * 10, car.angularVelocity.y, 4);
			car.transform.position = new Vector3(2, 4, 17);
			Drive(task, 1);
			// At (2,4,17), about 3.2 from w1 in the plane, the target moves on to w2.
			Assert.Same(w2.transform, Target(task));
			car.transform.position = new Vector3(0, 0, 36);
			Drive(task, 1);
			// Four units short of the last point w2, the target jumps to link.
			Assert.Same(link.transform, Target(task));
		}
		Quaternion before = wheel.rotation;
		Drive(easy, 1);
		// At speed 10 the wheel turns 20 degrees in a frame.
		Assert.Equal(20, Quaternion.Angle(before, wheel.rotation), 2);
	}

	// Hits turn away (a left hit wins); a target behind turns at full steer; one on the car keeps the turn.
	[Theory]
	[InlineData(true, false, false, 20, -10)]
	[InlineData(false, true, false, 20, -10)]
	[InlineData(true, false, true, 20, 10)]
	[InlineData(false, false, false, -20, 10)]
	[InlineData(false, false, false, 0, 0.5f)]
	public void HitsAndBearing(bool f, bool r, bool l, float targetZ, float turn)
	{
		var task = new AdvancedCarMove();
		w1.transform.position = new Vector3(0, 0, targetZ);
		Rigidbody car = Car(task, w1.transform);
		// The starting turn of 0.5 is kept only when the target sits on the car, in the last row.
		car.angularVelocity = new Vector3(0, 0.5f, 0);
		task.fhit.Value = f;
		task.rhit.Value = r;
		task.lhit.Value = l;
		Drive(task, 1);
		Assert.Equal(turn, car.angularVelocity.y);
	}
}
