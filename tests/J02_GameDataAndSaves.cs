// J2 Game data and saves: the persistent Main loads the data file; a value set on a record wins on the next read.
using System.Collections.Generic;
using GameDataEditor;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class J02_GameDataAndSavesTests : GameTest
{
	[Fact]
	public void J2_GameDataAndSaves()
	{
		Main main = Main.Sington();
		SceneManager.LoadScene("Cover");
		Frames(1);
		Assert.True(main);
		Assert.Same(main, Main.Sington());
		Assert.Equal(new List<string> { "level1", "level2", "level3" }, main.GetKeysBySchema("LevelData"));
		Assert.Equal("LevelData", ((Dictionary<string, object>)main.GetGameDate()["level2"])["_gdeSchema"]);
		Assert.Equal(150, main.GetNowLevelData(2).money);
		Assert.Null(main.GetNowLevelData(4));
		Assert.Equal(1000, main.GetUserData().money);
		main.GetUserData().money = 1234;
		main.GetUserData().nowlevel = 3;
		Assert.Equal(1234, main.GetUserData().money);
		Assert.Equal(3, main.GetUserData().nowlevel);
	}

	// Saved values reach records through the user record's custom fields and lists too.
	[Fact]
	public void SavedValuesWinThroughCustomFields()
	{
		Main main = Main.Sington();
		Assert.Equal("man1", main.GetUserData().nowChar.Key);
		GDECharacterData man2;
		main.GetGameDate().TryGetCustom("man2", out man2);
		main.GetUserData().nowChar = man2;
		main.GetUserData().nowChar.nowHpLevel = 4;
		main.GetNowLevelData(1).Time = 90.5f;
		Assert.Equal("Tony", main.GetUserData().nowChar.playerName);
		Assert.Equal(200f, main.GetUserData().nowChar.hp[main.GetUserData().nowChar.nowHpLevel].value);
		Assert.Equal(90.5f, main.GetNowLevelData(1).Time);
		Assert.Empty(main.GetKeysBySchema("Nothing"));
	}
}
