// J16 Mission steps: StartActive, GTAEventTrigger (phone, talk, next triggers, mission text, level complete),
// EnemyTrigger, ChooseTrigger/ChoosePoint, GTAItem.
using System.Collections.Generic;
using DarkTonic.MasterAudio;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J16_MissionStepsTests : GameTest
{
	/// <summary>
	/// Records the notifications it hears in order, with the mission text taken from the
	/// notification's payload.
	/// </summary>
	public class Ear : MonoBehaviour
	{
		public List<string> heard = new List<string>();
		void LevelComplete() { heard.Add("LevelComplete"); }
		void FreashMissionText(NotificationCenter.Notification n) { heard.Add((string)n.objectdata); }
	}

	static Ear Listen()
	{
		Ear ear = Make<Ear>("Ear");
		NotificationCenter.DefaultCenter.AddObserver(ear, "LevelComplete");
		NotificationCenter.DefaultCenter.AddObserver(ear, "FreashMissionText");
		return ear;
	}

	static void TalkCanvas()
	{
		Prefab("TalkCanvas", g =>
		{
			TalkCtrl ctrl = g.AddComponent<TalkCtrl>();
			foreach (string side in new[] { "Left", "Right" })
			{
				TalkItem item = Make<TalkItem>(side, g.transform);
				item.headImage = Make<Image>("Head", item.transform);
				item.nameText = Make<Text>("Name", item.transform);
				item.infoText = Make<Text>("Info", item.transform);
				if (side == "Left") ctrl.left = item; else ctrl.right = item;
			}
		});
	}

	/// <summary>
	/// Every step is for level 1, and next holds the objects the step activates when it finishes.
	/// </summary>
	static T Step<T>(string name, Transform parent, params GameObject[] next) where T : GTAEventTrigger
	{
		T step = Make<T>(name, parent);
		step.level = 1;
		step.triggerList = next;
		return step;
	}

	[Fact]
	public void J16_MissionSteps()
	{
		TalkCanvas();
		Ear ear = Listen();
		GameObject thug = Make("Thug");
		GameObject level = Make("Level1");
		// The level stays inactive while the steps are wired. On activation, later steps such as
		// enemies and choose are hidden, while the two position markers stay active.
		level.SetActive(false);
		StartActive start = Step<StartActive>("Start", level.transform);
		GameObject pos = Make("PlayerPosition", level.transform), carPos = Make("PlayerCarPosition", level.transform);
		ChooseTrigger choose = Step<ChooseTrigger>("Choose", level.transform);
		EnemyTrigger enemies = Step<EnemyTrigger>("Enemies", level.transform, choose.gameObject);
		start.triggerList = new[] { enemies.gameObject };
		// The start step rings the phone and then opens a talk for trigger 1 with one talk.
		start.talk = start.playPhone = true;
		start.trigger = start.talkTimes = 1;
		enemies.list = new List<GameObject> { thug };
		enemies.missionFreash = true;
		enemies.missionId = 2;
		ChoosePoint a = Step<ChoosePoint>("A", choose.transform), b = Step<ChoosePoint>("B", choose.transform);
		a.FinishGame = b.FinishGame = true;
		choose.list = new List<ChoosePoint> { a, b };
		level.SetActive(true);
		Frames(1);
		Assert.False(enemies.gameObject.activeSelf);
		Assert.False(choose.gameObject.activeSelf);
		Assert.True(pos.activeSelf && carPos.activeSelf);

		// The ring plays by 0.5 s, before the talk canvas exists; the canvas appears by 2.1 s,
		// carrying the start step's level, trigger and talkTimes.
		Seconds(0.5f);
		Assert.Contains("CellPhone_Ring", MasterAudio.playedSounds);
		Assert.Null(Object.FindObjectOfType<TalkCtrl>());
		Seconds(1.6f);
		TalkCtrl talk = Object.FindObjectOfType<TalkCtrl>();
		Assert.Same(start, talk.nextEventTrigger);
		Assert.Equal((1, 1, 1), (talk.level, talk.trigger, talk.talkTimes));
		Seconds(1.5f);
		// A tap after the line is typed ends the talk: the canvas and the start step are destroyed
		// and the enemies step is activated.
		Host.PressMouseButton(0);
		Frames(2);
		Assert.True(talk == null && start == null);
		Assert.True(enemies.gameObject.activeSelf);

		Seconds(1);
		Assert.True(enemies != null && enemies.gameObject.activeSelf);
		// Once its last enemy is destroyed, the enemies step destroys itself within 0.6 s. It
		// activates choose, posts the mission text for id 2 and plays Pickup.
		Object.Destroy(thug);
		Seconds(0.6f);
		Assert.True(enemies == null && choose.gameObject.activeSelf);
		Assert.Equal(new[] { "Beat up the thugs at the garage." }, ear.heard);
		Assert.Contains("Pickup", MasterAudio.playedSounds);

		// A collider without the Player tag is ignored; a tagged one picks a, hides the other
		// point b and posts LevelComplete.
		a.SendMessage("OnTriggerEnter", Make<Collider>("Car"));
		Assert.True(b.gameObject.activeSelf);
		Collider hero = Make<Collider>("Hero");
		hero.tag = "Player";
		a.SendMessage("OnTriggerEnter", hero);
		Assert.False(b.gameObject.activeSelf);
		Assert.True(a.gameObject.activeSelf);
		Assert.Equal("LevelComplete", ear.heard[1]);
	}

	[Fact]
	public void EnemyTrigger_WaitsForEveryEnemy()
	{
		Ear ear = Listen();
		GameObject[] thugs = { Make("T1"), Make("T2"), Make("T3") };
		EnemyTrigger t = Step<EnemyTrigger>("Enemies", null);
		t.list = new List<GameObject>(thugs);
		t.FinishGame = true;
		// With two of three enemies gone, nothing is posted; only the last destroy brings
		// LevelComplete.
		Object.Destroy(thugs[0]);
		Object.Destroy(thugs[1]);
		Seconds(1);
		Assert.Empty(ear.heard);
		Object.Destroy(thugs[2]);
		Seconds(1);
		Assert.Equal(new[] { "LevelComplete" }, ear.heard);
	}

	[Theory]
	[InlineData(false, false, true, false, true)]
	[InlineData(false, false, true, true, false)]
	[InlineData(true, true, true, false, false)]
	[InlineData(true, true, false, false, true)]
	[InlineData(true, false, false, false, false)]
	public void GTAItem_PickedByTheHeroItDoesNotIgnore(bool inCar, bool byCar, bool ignoreCar, bool ignorePlayer, bool picked)
	{
		GTAGameRule rule = Make<GTAGameRule>("GameRule");
		// The rule is disabled, so its Start never runs; the item only reads its player, car and
		// inCar fields.
		rule.enabled = false;
		rule.player = Make("Player");
		rule.car = Make("Car");
		rule.inCar = inCar;
		GTAItem item = Make<GTAItem>("Coin");
		item.soundName = "Coin";
		item.ignoreCar = ignoreCar;
		item.ignorePlayer = ignorePlayer;
		// On foot, the player picks the item unless ignorePlayer is set. In a car, only the car's
		// collider counts, and only without ignoreCar; the player's collider picks nothing.
		item.SendMessage("OnTriggerEnter", (byCar ? rule.car : rule.player).AddComponent<Collider>());
		Frames(1);
		// The item is destroyed after a frame exactly when it was picked, and only then is the
		// Coin sound played.
		Assert.Equal(picked, item == null);
		Assert.Equal(picked, MasterAudio.playedSounds.Contains("Coin"));
	}
}
