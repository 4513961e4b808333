// J21 Tutorials: the tutorial steps, prompts and the buttons they show, hide or lift.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Walks through the tutorial components in the order a player meets them: a movement step, an
/// overlay that waits on a button, a highlighted button, the prompt after a win, the garage and
/// level-intro steps, and the button hiding of SetTargetAvtive. Rule, Button and Prompts build the
/// level rule, highlightable buttons and inactive prompt lists they act on. The main test relies on
/// its own order: the NowTutorial of 2 stored after the win decides which prompts the garage and
/// level intro show. The other tests cover thresholds, real-time waits, restoring a reparented
/// button, show-once prompts and which buttons each step unlocks.
/// </summary>
public class J21_TutorialsTests : GameTest
{
	// The level's rule (only Awake runs: its Start is held back) with the UI and player SetTargetAvtive reaches.
	static GTAGameRule Rule()
	{
		GameObject g = Make("GameRule");
		g.SetActive(false);
		GTAGameRule rule = g.AddComponent<GTAGameRule>();
		rule.enabled = false;
		GameObject ui = Make("UI", g.transform);
		ui.SetActive(false);
		rule.ui = ui.AddComponent<UICenter>();
		rule.ui.landInButton = Make("LandIn");
		rule.ui.landoutButton = Make("LandOut");
		rule.player = Make("Player");
		g.SetActive(true);
		return rule;
	}

	static GameObject Button(string name, Transform parent = null)
	{
		GameObject b = Make(name, parent);
		b.AddComponent<Canvas>();
		b.AddComponent<Button>();
		return b;
	}

	static GameObject[] Prompts(int n)
	{
		GameObject[] list = new GameObject[n];
		for (int i = 0; i < n; i++) { list[i] = Make("Prompt" + i); list[i].SetActive(false); }
		return list;
	}

	[Fact]
	public void J21_Tutorials()
	{
		ETCJoystick joy = Make<ETCJoystick>("Joystick");
		MoveTest move = Make<MoveTest>("MoveStep");
		Frames(1);
		for (int i = 0; i < 52; i++) { joy.onMove.Invoke(new Vector2(0, -1)); Frames(1); }
		// 52 frames of downward joystick input complete the step, and it destroys itself.
		Assert.True(move == null);

		GameObject ui = Make("Canvas");
		ETCButton fire = Make<ETCButton>("FireButton", ui.transform);
		GameObject step = Make("TouchStep");
		step.AddComponent<TouchDisposeCanve>().target = "FireButton";
		ETTouchEvent touch = step.AddComponent<ETTouchEvent>();
		touch.key = "FireButton";
		touch.isButton = true;
		Frames(1);
		Assert.Equal(0, Time.timeScale);
		// The overlay pauses time and moves FireButton under the step object.
		Assert.Equal(step.transform, fire.transform.parent);
		fire.onPressed.Invoke();
		Frames(1);
		// Pressing the button named by key ends the step, resumes time and puts the button back
		// under Canvas.
		Assert.True(step == null);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(ui.transform, fire.transform.parent);

		GameObject shop = Button("ShopButton", ui.transform);
		Tutorial_SetButtonLight light = Make<Tutorial_SetButtonLight>("Light");
		light.target = "ShopButton";
		light.order = 5;
		light.times = 2;
		light.setTimeScale = true;
		Frames(1);
		Assert.Equal(5, shop.GetComponent<Canvas>().sortingOrder);
		Assert.Equal(0, Time.timeScale);
		shop.GetComponent<Button>().onClick.Invoke();
		// With times set to 2, the first click leaves the highlight in place.
		Assert.Equal(5, shop.GetComponent<Canvas>().sortingOrder);
		shop.GetComponent<Button>().onClick.Invoke();
		Frames(1);
		Assert.Equal(0, shop.GetComponent<Canvas>().sortingOrder);
		Assert.Equal(1, Time.timeScale);
		// The second click clears the sorting order, resumes time and removes the light.
		Assert.True(light == null);

		GTAGameRule rule = Rule();
		InGameTutorialManager inGame = Make<InGameTutorialManager>("Tutorial");
		inGame.target = Prompts(1)[0];
		Frames(1);
		rule.SendMessage("PostWinoverMess");
		Seconds(0.6f);
		// The prompt shows within 0.6 s of the win message, and NowTutorial moves to 2.
		Assert.True(inGame.target.activeSelf);
		Assert.Equal(2, PlayerPrefs.GetInt("NowTutorial"));

		Make("GunButton");
		GameObject man = Make("ManButton");
		GarageTutorialManager garage = Make<GarageTutorialManager>("GarageTutorial");
		garage.list = Prompts(3);
		LevelIntoManager into = Make<LevelIntoManager>("LevelInto");
		into.list = Prompts(3);
		SetTargetAvtive set = Make<SetTargetAvtive>("SetTarget");
		set.isActive = false;
		set.isChangeGun = set.isLaninButton = set.setPlayerrotation = true;
		GameObject changeGun = Make("ChangeGun");
		GameObject pad = Make("FreeLookTouchPad");
		pad.AddComponent<ETCTouchPad>();
		Make("Page").AddComponent<Mask>();
		GameObject level1 = Button("Level_1");
		SetLevelLight levelLight = Make<SetLevelLight>("LevelLight");
		levelLight.level = 2;
		Frames(1);
		// NowTutorial is 2, so both managers show list[1], the entry at index now-1.
		Assert.True(garage.list[1].activeSelf && into.list[1].activeSelf);
		// GunButton is destroyed, while ManButton is only deactivated.
		Assert.Null(GameObject.Find("GunButton"));
		Assert.False(man.activeSelf);
		Assert.Equal(Vector3.zero, rule.ui.landoutButton.transform.localScale);
		Assert.False(rule.ui.landInButton.activeSelf);
		Assert.Equal(Vector3.zero, changeGun.transform.localScale);
		// setPlayerrotation places the player at (413.3,10,100.3) facing yaw 180.
		Assert.Equal(new Vector3(413.3f, 10, 100.3f), rule.player.transform.position);
		Assert.Equal(180, rule.player.transform.eulerAngles.y, 3);
		Assert.False(GameObject.Find("Page").GetComponent<Mask>().enabled);
		Assert.True(level1.GetComponent<Canvas>().overrideSorting);
		// The level-1 button gets its own sorting and a raycaster so it can be clicked above the
		// rest.
		Assert.NotNull(level1.GetComponent<GraphicRaycaster>());
		Assert.True(levelLight == null);

		new GameObject().AddComponent<FireDealButton>().TouchPadSwipe(true);
		Assert.True(pad.GetComponent<ETCTouchPad>().swipeIn);
	}

	[Theory]
	[InlineData(false, 50, 1)]
	[InlineData(true, 500, 10)]
	public void MoveTestEndsPastItsThreshold(bool pad, int frames, float limit)
	{
		ETCJoystick joy = Make<ETCJoystick>("Joystick");
		ETCTouchPad touchPad = Make<ETCTouchPad>("FreeLookTouchPad");
		MoveTest move = Make<MoveTest>("MoveStep");
		move.isjoy = !pad;
		move.ispad = pad;
		Frames(1);
		for (int i = 0; i < frames + 3; i++)
		{
			// The step must still exist one frame before the threshold frame count.
			if (i == frames - 1) Assert.False(move == null);
			if (pad) touchPad.onMove.Invoke(new Vector2(-1, 0.5f)); else joy.onMove.Invoke(new Vector2(-1, 0.5f));
			Frames(1);
		}
		Assert.True(move == null);
		// l is still readable after the component is destroyed; it must pass 1 for the joystick or
		// 10 for the pad.
		Assert.True(move.l > limit);
	}

	[Fact]
	public void OverlayWaitsKeepTimeInRealSecondsBeforeATap()
	{
		GameObject ui = Make("Canvas");
		GameObject bt = Make("Target", ui.transform);
		TouchDisposeCanve overlay = Make<TouchDisposeCanve>("Overlay");
		overlay.target = "Target";
		Frames(1);
		Host.PressMouseButton(0);
		// The overlay pauses time, so it counts unscaled seconds; a tap before 2 s leaves it in
		// place.
		Seconds(1.9f);
		Assert.False(overlay == null);
		Assert.Equal(overlay.transform, bt.transform.parent);
		Seconds(0.2f);
		Host.PressMouseButton(0);
		Frames(1);
		// A tap after 2.1 s ends the overlay, resumes time and puts the target back under Canvas.
		Assert.True(overlay == null);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(ui.transform, bt.transform.parent);
	}

	[Fact]
	public void ButtonLightReparentsAndRestoresOrLeavesWithoutTarget()
	{
		GameObject ui = Make("Canvas");
		GameObject bt = Button("Shop", ui.transform);
		bt.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(4, 5, 0);
		Transform par = Make("Top").transform;
		par.position = new Vector3(100, 0, 0);
		Tutorial_SetButtonLight light = Make<Tutorial_SetButtonLight>("Light");
		light.target = "Shop";
		light.useSetParent = true;
		light.par = par;
		Tutorial_SetButtonLight none = Make<Tutorial_SetButtonLight>("None");
		none.target = "Missing";
		none.setTimeScale = true;
		Frames(1);
		// With no object named Missing, the light removes itself at once and leaves timeScale at
		// 1, even with setTimeScale on.
		Assert.True(none == null);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(par, bt.transform.parent);
		bt.GetComponent<Button>().onClick.Invoke();
		Assert.Equal(ui.transform, bt.transform.parent);
		// The click restores the original parent and the anchored position (4,5,0).
		Assert.Equal(new Vector3(4, 5, 0), bt.GetComponent<RectTransform>().anchoredPosition3D);
	}

	[Fact]
	public void InGamePromptShowsOncePerLevel()
	{
		GTAGameRule rule = Rule();
		InGameTutorialManager inGame = Make<InGameTutorialManager>("Tutorial");
		inGame.level = 2;
		inGame.target = Prompts(1)[0];
		Frames(1);
		// The level's flag is already set, so the win message shows no prompt and leaves
		// NowTutorial at 0.
		PlayerPrefs.SetInt("Tutorial_Level2", 1);
		rule.SendMessage("PostWinoverMess");
		Seconds(1);
		Assert.False(inGame.target.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("NowTutorial"));
	}

	[Theory]
	[InlineData(1, 0, true, false, true)]
	[InlineData(3, 0, true, true, true)]
	[InlineData(3, 1, false, true, true)]
	public void GarageShowsTheStepsPromptAndUnlockedButtons(int now, int done, bool prompt, bool gun, bool man)
	{
		PlayerPrefs.SetInt("NowTutorial", now);
		PlayerPrefs.SetInt("GarageTutorial" + now, done);
		GameObject gunButton = Make("GunButton"), manButton = Make("ManButton");
		GarageTutorialManager garage = Make<GarageTutorialManager>("GarageTutorial");
		garage.list = Prompts(3);
		Frames(1);
		// Rows: step 1 shows the prompt and hides the gun button; step 3 also shows the gun
		// button; a finished step 3 shows no prompt.
		Assert.Equal(prompt, garage.list[now - 1].activeSelf);
		Assert.Equal(gun, gunButton.activeSelf);
		Assert.Equal(man, manButton.activeSelf);
	}

	[Fact]
	public void SetTargetAvtiveShowsTheButtons()
	{
		GTAGameRule rule = Rule();
		rule.ui.landoutButton.transform.localScale = Vector3.zero;
		rule.ui.landInButton.SetActive(false);
		Make<SetTargetAvtive>("SetTarget").isLaninButton = true;
		Frames(1);
		Assert.True(rule.ui.landInButton.activeSelf);
		Assert.Equal(Vector3.one, rule.ui.landoutButton.transform.localScale);
		// setPlayerrotation is off, so the player stays at the origin.
		Assert.Equal(Vector3.zero, rule.player.transform.position);
	}
}
