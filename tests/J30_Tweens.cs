// J30 Tweens: DOMOVENow and DOLookAtNow store a tween that brings the object to its end over the time.
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using BehaviorDesigner.Runtime.Tasks.DOTween;
using DG.Tweening;
using UnityEngine;
using Xunit;

public class J30_TweensTests : GameTest
{
	/// <summary>
	/// Starts and updates with no frame in between. The tween then plays during the later Seconds
	/// calls.
	/// </summary>
	static TaskStatus Run(Task t, GameObject go)
	{
		t.GameObject = go;
		t.OnStart();
		return t.OnUpdate();
	}

	[Fact]
	public void J30_Tweens()
	{
		GameObject me = Make("Me"), other = Make("Other");
		SharedTweener move = new SharedTweener(), look = new SharedTweener();
		// The empty target object makes the task move its own object.
		Assert.Equal(TaskStatus.Success, Run(new DOMOVENow { targetGameObject = new SharedGameObject(), to = new Vector3(4, 0, 0), time = 1, snap = false, storeTweener = move }, me));
		// With AxisConstraint.Y, the turn is around y only, so the point's height of 3 is ignored
		// and the face ends exactly back.
		Assert.Equal(TaskStatus.Success, Run(new DOLookAtNow { targetGameObject = new SharedGameObject { Value = other }, to = new Vector3(0, 3, -5), time = 0.5f, axisConstraint = AxisConstraint.Y, storeTweener = look }, me));
		Assert.NotNull(move.Value);
		Assert.NotNull(look.Value);
		Seconds(0.5f);
		// At half time, the move has started but has not yet reached x = 4.
		Assert.InRange(me.transform.position.x, 0.5f, 3.9f);
		Assert.True(Vector3.back == other.transform.forward);
		Seconds(0.5f);
		// After the full second, the object sits exactly at the end.
		Assert.Equal(new Vector3(4, 0, 0), me.transform.position);
	}
}
