// J17 Dialogue: TalkCtrl shows Level{l}_Event{t}_{n} on the TalkItem of its side, typed at 50 characters a second on
// unscaled time; taps go on once a line is typed; after the last line time resumes and the mission goes on.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J17_DialogueTests : GameTest
{
	public class Ear : MonoBehaviour
	{
		public List<string> heard = new List<string>();
		void FreashMissionText(NotificationCenter.Notification n) { heard.Add((string)n.objectdata); }
	}

	static TalkItem Item(string name, GameObject canvas)
	{
		TalkItem item = Make<TalkItem>(name, canvas.transform);
		item.headImage = Make<Image>("Head", item.transform);
		item.nameText = Make<Text>("Name", item.transform);
		item.infoText = Make<Text>("Info", item.transform);
		return item;
	}

	static void Canvas()
	{
		Prefab("TalkCanvas", g =>
		{
			TalkCtrl c = g.AddComponent<TalkCtrl>();
			c.left = Item("Left", g);
			c.right = Item("Right", g);
		});
	}

	[Fact]
	public void J17_Dialogue()
	{
		Canvas();
		Ear ear = Make<Ear>("Ear");
		NotificationCenter.DefaultCenter.AddObserver(ear, "FreashMissionText");
		GameObject next = Make("Next");
		next.SetActive(false);
		GTAEventTrigger step = Make<GTAEventTrigger>("Step4");
		step.talk = step.missionFreash = true;
		step.level = 1;
		// Trigger 4 with talkTimes 2 gives two lines: the boss on the right, then the player on
		// the left.
		step.trigger = 4;
		step.talkTimes = step.missionId = 2;
		step.triggerList = new[] { next };
		step.StartTalk();
		Frames(1);
		TalkCtrl talk = Object.FindObjectOfType<TalkCtrl>();
		TalkItem left = talk.left, right = talk.right;
		// The talk stops game time, so the typing must run on unscaled time.
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(Vector3.zero, left.transform.localScale);
		Assert.Equal(Vector3.one, right.transform.localScale);
		Assert.Equal("boss", right.headImage.sprite.name);
		Assert.Equal("Boss", right.nameText.text);

		string line = "Some thugs are waiting at the garage. Teach them a lesson.";
		// At 50 characters a second, 0.5 s shows the first 25 characters.
		Seconds(0.5f);
		Assert.Equal(line.Substring(0, 25), right.infoText.text);
		// A tap while the line is still typing does not change sides. The 58-character line needs
		// 1.16 s, which the 1.2 s waited so far covers.
		Host.PressMouseButton(0);
		Frames(1);
		Assert.Equal(Vector3.zero, left.transform.localScale);
		Seconds(0.7f);
		Assert.Equal(line, right.infoText.text);

		// A tap on a fully typed line hides the right item and shows the left one with the
		// player's head and name, with time still stopped.
		Host.PressMouseButton(0);
		Frames(1);
		Assert.Equal(Vector3.zero, right.transform.localScale);
		Assert.Equal(Vector3.one, left.transform.localScale);
		Assert.Equal("man1", left.headImage.sprite.name);
		Assert.Equal("Me", left.nameText.text);
		Assert.Equal(0, Time.timeScale);
		// "Leave it to me." has 15 characters, which need 0.3 s, within the 0.4 s waited.
		Seconds(0.4f);
		Assert.Equal("Leave it to me.", left.infoText.text);
		Assert.False(next.activeSelf);
		// The tap after the last line resumes time, activates the next object, destroys both the
		// talk and the step, and posts the mission text.
		Host.PressMouseButton(0);
		Frames(1);
		Assert.Equal(1, Time.timeScale);
		Assert.True(next.activeSelf);
		Assert.True(talk == null && step == null);
		Assert.Equal(new[] { "Beat up the thugs at the garage." }, ear.heard);
	}

	// A talk of no lines goes straight on, and time keeps running.
	[Fact]
	public void NoLinesKeepsTimeRunning()
	{
		Canvas();
		GameObject next = Make("Next");
		next.SetActive(false);
		GTAEventTrigger step = Make<GTAEventTrigger>("Step");
		// With no level or trigger set, the talk has no lines, so time never stops and the next
		// object is activated at once.
		step.talk = true;
		step.triggerList = new[] { next };
		step.StartTalk();
		Frames(1);
		Assert.Equal(1, Time.timeScale);
		Assert.True(next.activeSelf);
	}
}
