// J11 Level clock and fail: the countdown, time-out or a fall posts GameOver once: dead camera, fail screen, time stopped.
using DarkTonic.MasterAudio;
using UnityEngine;
using Xunit;

public class J11_LevelClockAndFailTests : LevelTest
{
	[Fact]
	public void J11_LevelClockAndFail()
	{
		Level();
		rule.time = 125.72f;
		Frames(1);
		Assert.Equal("02:05", ui.gameTimeText.text);
		Assert.Equal(Color.white, ui.gameTimeText.color);
		rule.time = 10.01f;
		Frames(1);
		Assert.Equal("00:09", ui.gameTimeText.text);
		Assert.Equal(Color.red, ui.gameTimeText.color);
		rule.time = 0.01f;
		Frames(1);
		Assert.True(GameObject.Find("Dead") && !GameObject.Find("FightCamera"));
		Assert.True(MasterAudio.playlistPaused);
		NotificationCenter.DefaultCenter.PostNotification(rule, "LevelComplete");
		Frames(48);
		Assert.False(ui.fail.activeSelf);
		Frames(3);
		Assert.True(ui.fail.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Seconds(3);
		Assert.Single(MasterAudio.playedSounds, "Fail");
		Assert.False(ui.win.activeSelf);
	}

	// The hero is the player on foot, the car while driving; a win after the fail is ignored.
	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void FallingBelowThreeFailsOnce(bool inCar)
	{
		Level();
		Transform hero = inCar ? DriveOwnCar() : Player.transform;
		string output = Output(() => {
			hero.position = new Vector3(0, 2.9f, 0);
			Seconds(1.1f);
		});
		Assert.DoesNotContain("Exception", output);
		Assert.True(ui.fail.activeSelf);
		NotificationCenter.DefaultCenter.PostNotification(rule, "LevelComplete");
		Seconds(3);
		Assert.Single(MasterAudio.playedSounds, "Fail");
		Assert.False(ui.win.activeSelf);
	}

	[Fact]
	public void EditorModeCountsUp()
	{
		Level(true);
		rule.time = 5;
		Frames(1);
		Assert.Equal(Color.red, ui.gameTimeText.color);
		Seconds(5.1f);
		Assert.Equal("00:10", ui.gameTimeText.text);
		Assert.Equal(Color.white, ui.gameTimeText.color);
		Assert.False(GameObject.Find("Dead"));
	}
}
