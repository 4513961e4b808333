// J31 Splines: following a spline, next points, control points, clone sources, travel over connections.
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using BehaviorDesigner.Runtime.Tasks.Curvy;
using UnityEngine;
using Xunit;
using Mode = AlignToSpline.AlignMode;

public class J31_SplinesTests : GameTest
{
	CurvySpline road, side;
	GameObject car;

	public J31_SplinesTests()
	{
		road = Spline("Road", V(0, 0), V(10, 0), V(10, 10));
		side = Spline("Side", V(50, 0), V(50, 10));
		car = Make("Car");
	}

	static CurvySpline Spline(string name, params Vector3[] points)
	{
		var s = Make<CurvySpline>(name);
		foreach (Vector3 p in points)
			Make<CurvySplineSegment>("CP", s.transform).Position = p;
		return s;
	}

	static SharedGameObject Go(Component c) => new SharedGameObject { Value = c.gameObject };
	static T Bound<T>(T v) where T : SharedVariable { v.Name = "v"; v.IsShared = true; return v; }
	static Vector3 V(float x, float z) => new Vector3(x, 0, z);
	static void Near(Vector3 e, Vector3 a) => Assert.True(Vector3.Distance(e, a) < 1e-3f, e + " != " + a);

	TaskStatus Run(Task t, int frames = 1, bool start = true)
	{
		Bind(t, car);
		if (start)
			t.OnStart();
		TaskStatus s = TaskStatus.Failure;
		for (int i = 0; i < frames; i++) {
			Frames(1);
			s = t.OnUpdate();
		}
		return s;
	}

	[Fact]
	public void J31_Splines()
	{
		Assert.Equal(TaskStatus.Success, Run(new IsInitialized { targetGameObject = Go(road) }));
		Run(new SetControlPoints { targetGameObject = Go(side), replaceExisting = true, controlPoints = new SharedVector3[] { V(10, 10), V(10, 20) } });
		Run(new SetControlPoints { targetGameObject = Go(side), replaceExisting = false, controlPoints = new SharedVector3[] { V(0, 20) } });
		Assert.Equal(new[] { V(10, 10), V(10, 20), V(0, 20) }, side.ControlPoints.ConvertAll(p => p.Position));

		// One clone a control point, cycling through the sources; added sources follow the old ones.
		side.gameObject.AddComponent<SplinePathCloneBuilder>();
		Transform a = Make("A").transform, b = Make("B").transform;
		Run(new SetCloneBuilderSource { targetGameObject = Go(side), replaceExisting = true, sources = new[] { Go(a) } });
		Run(new SetCloneBuilderSource { targetGameObject = Go(side), replaceExisting = false, sources = new[] { Go(b) } });
		Frames(1);
		Assert.Equal("A(Clone)B(Clone)A(Clone)", side.transform.GetChild(3).name + side.transform.GetChild(4).name + side.transform.GetChild(5).name);

		// Half the spline (TF 0.5 a second) in a second; Success once held at the end.
		SharedFloat tf = Bound(new SharedFloat());
		var follow = new FollowSpline { targetSpline = Go(road), setOrientation = true, speed = 0.5f, storeTF = tf, clamping = CurvyClamping.Clamp };
		Assert.Equal(TaskStatus.Running, Run(follow, 50));
		Assert.Equal(0.5f, tf.Value, 3);
		Near(V(10, 0), car.transform.position);
		Assert.Equal(TaskStatus.Success, Run(follow, 52, false));
		Near(Vector3.forward, car.transform.forward);

		// On past the road's end to the side road, whose connection is tagged with the road's name.
		Connect();
		SharedFloat store = Bound(new SharedFloat());
		SharedGameObject spline = Bound(Go(road));
		Assert.Equal(TaskStatus.Running, Run(Travel(spline, store, 1), 50));
		Assert.Same(side.gameObject, spline.Value);
		Assert.Equal(0.1f, store.Value, 3);
		Near(V(10, 12), car.transform.position);
	}

	void Connect()
	{
		road.LastVisibleControlPoint.ConnectionTarget = side.ControlPoints[0];
		road.LastVisibleControlPoint.ConnectionTags.Add("Road");
	}

	MoveAlongSplineConnection Travel(SharedGameObject spline, SharedFloat store, int minMatches, params SharedGameObject[] lower) => new MoveAlongSplineConnection {
		targetSpline = spline, initialPosition = 0.9f, position = new SharedFloat { IsShared = true }, Speed = 0.2f, forward = Bound(new SharedBool { Value = true }), StoreResult = store,
		AdditionalTags = new SharedString[] { "Bus" }, minTagMatches = minMatches, lowerMinTagMatchesForSplines = lower };

	// The connection holds one of the tags sent (road name, Bus): needing 2 stops at the end unless lowered there.
	[Theory]
	[InlineData(2, false, false)]
	[InlineData(2, true, true)]
	[InlineData(3, true, false)]
	public void ConnectionNeedsTheTags(int minMatches, bool lower, bool onSide)
	{
		Connect();
		SharedGameObject spline = Bound(Go(road));
		Run(Travel(spline, null, minMatches, lower ? new[] { Go(road) } : new SharedGameObject[0]), 50);
		Assert.Equal(onSide ? side.gameObject : road.gameObject, spline.Value);
		Near(onSide ? V(50, 1) : V(10, 10), car.transform.position);
	}

	// An unset direction counts as forward: the road's name goes without the reverse suffix.
	[Fact]
	public void UnsetDirectionTravelsForward()
	{
		Connect();
		SharedGameObject spline = Bound(Go(road));
		MoveAlongSplineConnection travel = Travel(spline, null, 1);
		travel.forward = new SharedBool { IsShared = true };
		travel.ReverseSuffix = "Rev";
		Run(travel, 50);
		Assert.Same(side.gameObject, spline.Value);
	}

	// From TF 0.75, half the spline on in TF or in world units: held at the end, round to the start, or back.
	[Theory]
	[InlineData(Mode.Relative, CurvyClamping.Clamp, 10, 10, 1)]
	[InlineData(Mode.Absolute, CurvyClamping.Loop, 5, 0, 1)]
	[InlineData(Mode.Absolute, CurvyClamping.PingPong, 10, 5, -1)]
	public void FollowClamping(Mode moveMode, CurvyClamping clamping, float x, float z, int dir)
	{
		SharedInt storeDir = Bound(new SharedInt());
		Run(new FollowSpline { targetSpline = Go(road), FastInterpolation = true, Position = 15, mode = Mode.Absolute, speed = moveMode == Mode.Relative ? 0.5f : 10,
			moveMode = moveMode, @dynamic = true, storeDirection = storeDir, clamping = clamping }, 50);
		Near(new Vector3(x, 0, z), car.transform.position);
		Assert.Equal(dir, storeDir.Value);
	}

	// First, middle, last: line stops at the ends, loop goes round, ping-pong turns back. One point: no spline.
	[Fact]
	public void NextPointByLineLoopPingPong()
	{
		GTATriger first = Make<GTATriger>("A"), middle = Make<GTATriger>("B"), last = Make<GTATriger>("C");
		first.isfrist = last.islast = true;
		first.next = last.previous = middle;
		middle.next = first.previous = last;
		last.next = middle.previous = first;
		SharedBool forward = Bound(new SharedBool { Value = true });
		SharedTransform point = new SharedTransform { Value = last.transform }, store = new SharedTransform();
		var next = new GetNextCPoint { type = GetNextCPoint.GetCPointType.line, target = point, dir = forward, storetransfrom = store };
		Assert.Equal(TaskStatus.Failure, Run(next));
		Assert.Null(store.Value);
		next.type = GetNextCPoint.GetCPointType.loop;
		Run(next);
		Assert.Same(first.transform, store.Value);
		next.type = GetNextCPoint.GetCPointType.pingpong;
		Run(next);
		Assert.Same(middle.transform, store.Value);
		Assert.False(forward.Value);
		point.Value = first.transform;
		Run(next);
		Assert.Same(middle.transform, store.Value);
		Assert.True(forward.Value);
		CurvySpline lone = Spline("Lone", V(0, 0));
		Assert.Equal(TaskStatus.Failure, Run(new IsInitialized { targetGameObject = Go(lone) }));
		Assert.Equal(TaskStatus.Failure, Run(new FollowSpline { targetSpline = Go(lone) }));
	}
}
