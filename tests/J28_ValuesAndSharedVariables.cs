// J28 Values and shared variables: float and vector tasks, the wait, the state change, the shared types.
using System.Collections.Generic;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using GameDataEditor;
using UnityEngine;
using Xunit;
using Human = StateEnum.HumanState;

public class J28_ValuesAndSharedVariablesTests : GameTest
{
	/// <summary>
	/// Starts the task, advances one 0.02 s frame, then returns a single update.
	/// </summary>
	static TaskStatus Tick(Task t, GameObject go)
	{
		t.GameObject = go;
		t.OnStart();
		Frames(1);
		return t.OnUpdate();
	}

	[Fact]
	public void J28_ValuesAndSharedVariables()
	{
		var tree = Make<BehaviorTree>("Tree");
		GameObject go = tree.gameObject;
		SharedFloat changed = 0, axis = 0, wait = 0.05f;
		var toward = new BD_FloatMoveToward { Speed = 2, ChangedTarget = changed, Target = 1 };
		var waitTask = new WaitByFloat { waitTime = wait };
		// Each run waits the whole 0.05 s (three frames); the shared time is left as it is.
		for (int run = 0; run < 2; run++) {
			Assert.Equal(TaskStatus.Running, Tick(waitTask, go));
			Frames(1);
			Assert.Equal(TaskStatus.Running, waitTask.OnUpdate());
			Frames(1);
			Assert.Equal(TaskStatus.Success, waitTask.OnUpdate());
		}
		Assert.Equal(0.05f, wait.Value);
		Tick(toward, go);
		// Speed 2 times 0.02 s moves 0.04 toward the target 1.
		Assert.Equal(0.04f, changed.Value, 5);
		// Thirty more steps would total 1.24, so the exact 1 shows the value stops at the target.
		for (int i = 0; i < 30; i++)
			Tick(toward, go);
		Assert.Equal(1, changed.Value);

		// With x, y and z all on, the last picked axis wins: z = 3. Turning z off leaves y = 2.
		var pick = new BD_GetFloatFromVec3 { Vec3 = new Vector3(1, 2, 3), target = axis, x = true, y = true, z = true };
		Tick(pick, go);
		Assert.Equal(3, axis.Value);
		pick.z = false;
		Tick(pick, go);
		Assert.Equal(2, axis.Value);
		SharedVector3 to = Vector3.one;
		// With the vector in use, only the flagged x and z are copied from (5, 6, 7); y keeps its
		// 1.
		var set = new SetVector3Only { setVec3 = new Vector3(5, 6, 7), toSetVec3 = to, nx = 8, ny = 9, nz = 0, x = true, z = true };
		Tick(set, go);
		Assert.Equal(new Vector3(5, 1, 7), to.Value);
		// Without the vector, the flagged y takes ny = 9; x and z are untouched.
		set.useVec = false;
		set.x = set.z = false;
		set.y = true;
		Tick(set, go);
		Assert.Equal(new Vector3(5, 9, 7), to.Value);

		// The tree's variables of the game's own types: the state change, ints from the tree, data, lists.
		var state = new SharedHumanState();
		tree.SetVariable("State", state);
		Tick(new ChangeHumanState { nowState = state, newState = (Human)3 }, go);
		Assert.Equal((Human)3, tree.GetVariable("State").GetValue());
		// An int set by name is turned into the enum state, and it reaches the same shared object.
		tree.SetVariableValue("State", 5);
		Assert.Equal((Human)5, state.Value);
		SharedCarStateVariable car = (StateEnum.CarState)2;
		tree.SetVariable("Car", car);
		tree.SetVariableValue("Car", 1);
		Assert.Equal((StateEnum.CarState)1, tree.GetVariable("Car").GetValue());
		var gun = new GDEGunsData("gun1");
		tree.SetVariable("Gun", new SharedGunData());
		// Set by name, the gun data comes back as the same instance.
		tree.SetVariableValue("Gun", gun);
		Assert.Same(gun, ((SharedGunData)tree.GetVariable("Gun")).Value);
		var names = new List<string>();
		// The list converts to a shared list and keeps the same instance.
		tree.SetVariable("Guns", (SharedStringList)names);
		Assert.Same(names, tree.GetVariable("Guns").GetValue());
	}
}
