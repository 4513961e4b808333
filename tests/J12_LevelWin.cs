// J12 Level win: LevelComplete, stars and coins, the record saved, the next level unlocked; the end-screen buttons.
using DarkTonic.MasterAudio;
using UnityEngine;
using Xunit;

public class J12_LevelWinTests : LevelTest
{
	/// <summary>
	/// Counts WinOver notifications, so the test can time when the rule posts it after a win.
	/// </summary>
	class WinOverSpy : MonoBehaviour
	{
		public int count;
		void WinOver() { count++; }
	}

	[Fact]
	public void J12_LevelWin()
	{
		Level();
		WinOverSpy spy = Make<WinOverSpy>("Spy");
		NotificationCenter.DefaultCenter.AddObserver(spy, "WinOver");
		// With 100 s left, leftTimeInfo reads 01:40. The star bonus is x2 × 100 = 200 and the time
		// bonus is 50, for a total of 250, and the user's money ends at 1250.
		rule.time = 100;
		NotificationCenter.DefaultCenter.PostNotification(rule, "LevelComplete");
		// LevelComplete is handled at once, before any frame: time stops, the playlist is cleared
		// and only the LevelComplete sound has played.
		Assert.Equal(0, Time.timeScale);
		Assert.Null(MasterAudio.currentPlaylist);
		Assert.Equal(new[] { "LevelComplete" }, MasterAudio.playedSounds);
		// The win panel turns on between frame 49 and frame 51 after the notification.
		Frames(49);
		Assert.False(ui.win.activeSelf);
		Frames(2);
		Assert.True(ui.win.activeSelf);
		Assert.Equal(1250, Main.Sington().GetUserData().money);
		Assert.Equal(2, Main.Sington().GetNowLevelData(1).nowStars);
		Assert.True(Main.Sington().GetNowLevelData(2).isunlcok);
		Assert.False(Main.Sington().GetNowLevelData(3).isunlcok);
		Assert.Equal(new[] { "200", "50", "Total          250", "x2    x100", "x1    50", "01:40" },
			new[] { ui.starBonue.text, ui.timeBonus.text, ui.totalBonus.text, ui.starInfo.text, ui.timeInfo.text, ui.leftTimeInfo.text });
		// Stars 1 and 2 are scaled in by 1.5 s while star 3 stays hidden. WinOver is posted
		// between 1.5 and 1.7 s, and the winOver panel is shown by 2.1 s.
		Seconds(1.5f);
		Assert.True(Shown("Star1") && Shown("Star2") && !Shown("Star3"));
		Assert.Equal(0, spy.count);
		Seconds(0.2f);
		Assert.Equal(1, spy.count);
		Seconds(0.4f);
		Assert.True(Shown("winOver"));
	}

	// Coins for the stars beyond the record, exMoney on every win.
	[Theory]
	[InlineData(150f, 1, 3, 1250)]
	[InlineData(30f, 2, 2, 1050)]
	public void CoinsForNewStarsOnly(float time, int record, int nowStars, int money)
	{
		// The preset record decides which stars earn coins: 150 s left over a record of 1 reaches
		// 3 stars and 1250 coins. 30 s over a record of 2 keeps 2 stars and ends 200 lower, at
		// 1050.
		Main.Sington().GetNowLevelData(1).nowStars = record;
		Level();
		rule.time = time;
		NotificationCenter.DefaultCenter.PostNotification(rule, "LevelComplete");
		Seconds(1.1f);
		Assert.Equal(nowStars, Main.Sington().GetNowLevelData(1).nowStars);
		Assert.Equal(money, Main.Sington().GetUserData().money);
	}

	[Theory]
	[InlineData(1, "Main", 2)]
	[InlineData(3, "Cover", 3)]
	public void NextLevel(int level, string scene, int next)
	{
		// From level 1 the next level goes to Main with nowlevel 2; from level 3 it goes to Cover
		// and nowlevel stays 3.
		Main.Sington().GetUserData().nowlevel = level;
		Level();
		rule.OnNextLevel();
		Seconds(1.1f);
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.Equal(next, Main.Sington().GetUserData().nowlevel);
	}

	// From the pause (time stopped) each button restores time and changes scene.
	[Theory]
	[InlineData("OnMenu", "Main")]
	[InlineData("OnLevelSelect", "LevelSelect")]
	[InlineData("OnReset", "Test")]
	public void PauseButtons(string button, string scene)
	{
		Level();
		Make<PathologicalGames.SpawnPool>("EffectPool");
		Make<PathologicalGames.SpawnPool>("WeaponPool");
		Make<GTAPathSystem>("PathSystem");
		rule.ShowPause();
		Assert.Equal(0, Time.timeScale);
		Assert.True(ui.pause.activeSelf);
		// The button is invoked by the name in InlineData, so one theory covers three public
		// methods; a renamed method makes GetMethod return null and Invoke throw.
		typeof(GTAGameRule).GetMethod(button).Invoke(rule, null);
		Assert.Equal(1, Time.timeScale);
		Seconds(1.1f);
		Assert.Equal(scene, Application.loadedLevelName);
		// lasScene records Test, the scene the test runs in, whichever scene the button goes to.
		Assert.Equal("Test", Loading.lasScene);
	}

	[Fact]
	public void WinIgnoredWhileResetting()
	{
		Level();
		Make<PathologicalGames.SpawnPool>("EffectPool");
		Make<PathologicalGames.SpawnPool>("WeaponPool");
		Make<GTAPathSystem>("PathSystem");
		rule.OnReset();
		// Once OnReset has begun, a win is ignored: time stays at 1 and no sound is played.
		NotificationCenter.DefaultCenter.PostNotification(rule, "LevelComplete");
		Assert.Equal(1, Time.timeScale);
		Assert.Empty(MasterAudio.playedSounds);
	}
}
