// J25 Moving characters: the hero's speed, gravity, move and animator values; NPC moves; transform tasks.
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using BehaviorDesigner.Runtime.Tasks.Basic.UnityTransform;
using UnityEngine;
using Xunit;

/// <summary>
/// Each Tick below advances one frame of 0.02 s. The expected numbers are that step times the
/// speeds the tasks are given.
/// </summary>
public class J25_MovingCharactersTests : GameTest
{
	static Vector3 V(float x, float y, float z) => new Vector3(x, y, z);
	static SharedTransform T(Transform t) => new SharedTransform { Value = t };
	static SharedGameObject G(GameObject g) => new SharedGameObject { Value = g };

	/// <summary>
	/// Compares by distance rather than exact equality, so frame-time rounding below 0.001 passes.
	/// On failure it prints expected then actual.
	/// </summary>
	static void Near(Vector3 e, Vector3 a) => Assert.True(Vector3.Distance(e, a) < 1e-3f, e + " != " + a);

	/// <summary>
	/// Wakes and starts every task before the single frame, then updates them in array order. This
	/// lets a later task read shared values an earlier one wrote in the same tick. Every update
	/// must return Success.
	/// </summary>
	static void Tick(GameObject go, params Task[] tasks)
	{
		foreach (Task t in tasks) {
			t.GameObject = go;
			t.OnAwake();
			t.OnStart();
		}
		Frames(1);
		foreach (Task t in tasks)
			Assert.Equal(TaskStatus.Success, t.OnUpdate());
	}

	[Fact]
	public void J25_MovingCharacters()
	{
		Rigidbody body = Make<Rigidbody>("Hero");
		GameObject hero = body.gameObject;
		body.transform.eulerAngles = V(0, 90, 0);
		body.velocity = V(0, -1, 0);
		SharedFloat f = 1, run = 4, nowSpeed = 0, nowH = 0, nowX = 0, nowZ = 0;
		SharedVector3 vec = Vector3.zero, turn = Vector3.zero;
		var heroBody = G(hero);
		// Input 1 times run 4 gives forward speed 4. The turn input 0.5 times angleSpeed 90 gives
		// a 45-degree turn.
		var speed = new CharacterSpeedDeal { fInpute = f, rInpute = 0.5f, runSpeed = run, angleSpeed = 90, vecSpeed = vec, rotateSpeed = turn, body = heroBody };
		var anim = new GetNowInfoToAnimator { finput = f, runspeed = run, vecSpeed = vec, nowSpeed = nowSpeed, nowHSpeed = nowH, GunMode = true, nowXSpeed = nowX, nowZSpeed = nowZ };
		Task[] tree = { speed, new CharacterGravityDeal { gravity = -20, vecSpeed = vec }, new HeroMove { body = heroBody, speed = vec }, anim };
		Tick(hero, tree);
		// Forward 4 lands on x because the hero is yawed 90 degrees. Gravity adds -20 · 0.02 =
		// -0.4 to the -1 fall, giving -1.4.
		Near(V(4, -1.4f, 0), vec.Value);
		Near(V(0, 45, 0), turn.Value);
		// The position is one frame of the speed: 4 · 0.02 = 0.08 and -1.4 · 0.02 = -0.028.
		Near(V(0.08f, -0.028f, 0), hero.transform.position);
		Near(V(4, -1.4f, 0), V(nowSpeed.Value, nowH.Value, nowX.Value));
		Assert.Equal(4, nowZ.Value, 4);
		// In gun mode the turn input becomes a sideways speed of 0.5 · 4 = 2, seen as -2 on z. The
		// turn itself is zero.
		speed.isGunMode = true;
		Tick(hero, tree);
		Near(V(4, -1.4f, -2), vec.Value);
		Assert.Equal(Vector3.zero, turn.Value);
		Assert.Equal(2, nowX.Value, 4);
		body.velocity = V(7, -1, 3);
		// Only the horizontal velocity is cleared; the fall of -1 stays.
		Tick(hero, new SpeedToZero { body = heroBody });
		Assert.Equal(V(0, -1, 0), body.velocity);

		// An NPC moves flat to its point keeping its fall, aiming above its foe, and stops there.
		Rigidbody npc = Make<Rigidbody>("NPC");
		npc.velocity = V(0, -2, 0);
		Transform foe = Make("Foe").transform, aim = Make("Aim").transform;
		foe.position = Vector3.one;
		// The flat direction to (6, 8) is (0.6, 0.8); times 5 this gives (3, 4), with the -2 fall
		// kept in y.
		var npcMove = new NPCGunModeMove { runSpeed = 5, VecSpeed = Vector3.zero, targetPosition = V(6, 3, 8), arriveDistance = 1,
			fightTarget = T(foe), offset = V(0, 1.5f, 0), fireTarget = T(aim) };
		Tick(npc.gameObject, npcMove);
		Near(V(3, -2, 4), npc.velocity);
		Near(V(1, 2.5f, 1), aim.position);
		// The NPC is now 0.5 flat from the target point, inside arriveDistance 1, so it stops. The
		// aim still follows the moved foe.
		npc.transform.position = V(6, 0, 7.5f);
		npc.velocity = Vector3.zero;
		foe.position = Vector3.zero;
		Tick(npc.gameObject, npcMove);
		Assert.Equal(Vector3.zero, npc.velocity);
		Near(V(0, 1.5f, 0), aim.position);

		// Patrol to 10 ahead; a point 5 from the foe; 2 a second along x; copy; reparent.
		SharedVector3 start = Vector3.zero, end = Vector3.zero, point = Vector3.zero;
		// The end point lies 10 along +x because the hero faces +x.
		Tick(hero, new SetEasyPatrol { body = heroBody, startpoint = start, endPoint = end, distance = 10 },
			new NPCCreatPosFromTarget { target = T(foe), newPosition = point, Distance = 5 });
		Near(hero.transform.position, start.Value);
		Near(hero.transform.position + V(10, 0, 0), end.Value);
		Assert.Equal(5, point.Value.magnitude, 3);
		Assert.Equal(0, point.Value.y, 3);
		Vector3 from = npc.transform.position;
		// Fifty frames of 0.02 s at 2 a second add exactly 2. The empty target makes the task move
		// its own object.
		for (int i = 0; i < 50; i++)
			Tick(npc.gameObject, new TranslateWithTime { targetGameObject = new SharedGameObject(), translation = V(2, 0, 0), relativeTo = Space.World });
		Near(from + V(2, 0, 0), npc.transform.position);
		Tick(npc.gameObject, new SetPositionFromOther { targetTransFrom = T(aim), other = T(foe) },
			new SetParentToself { target = G(aim.gameObject), parent = heroBody });
		Assert.Same(hero.transform, aim.parent);
		Near(foe.position, aim.position);
	}

	// To half a unit short of the target at 10 a second, turned level to it; the target turns back.
	[Fact]
	public void MoveAndLookAtTarget()
	{
		Transform me = Make("Me").transform, target = Make("Target").transform;
		target.position = V(10.5f, 4, 0);
		Tick(me.gameObject, new BD_MoveAndLookAtTarget { target = T(target), targetLookAtMe = true });
		// The target is about 11.24 from the origin, so the stopping point is about 10.74 away.
		Vector3 end = target.position - target.position.normalized * 0.5f;
		// At 10 a second, 0.4 s covers only about 4 units.
		Frames(20);
		Assert.True(Vector3.Distance(end, me.position) > 1);
		// After 1.2 s in all, 12 units could be covered, so the mover must be held at the stop
		// point.
		Seconds(0.8f);
		Near(end, me.position);
		// The forward is +x despite the target's height of 4, so the turn stays level.
		Near(Vector3.right, me.forward);
		Near(-Vector3.right, target.forward);
	}

	// No body, fight target or target: Failure, values untouched.
	[Fact]
	public void MissingPartsFail()
	{
		GameObject bare = Make("Bare");
		SharedVector3 point = Vector3.one;
		var tasks = new Task[] {
			new HeroMove { body = G(bare) },
			new CharacterSpeedDeal { body = G(bare) },
			new NPCGunModeMove { fightTarget = new SharedTransform() },
			new NPCCreatPosFromTarget { target = new SharedTransform(), newPosition = point } };
		// Only OnStart runs here, not OnAwake, so the checks must hold without the awake step.
		foreach (Task t in tasks) {
			t.GameObject = bare;
			t.OnStart();
			Assert.Equal(TaskStatus.Failure, t.OnUpdate());
		}
		// The failed position task leaves the shared point at its old value.
		Assert.Equal(Vector3.one, point.Value);
	}
}
