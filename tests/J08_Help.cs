// J8 Help: three pages with dots, arrows and the page slide; Back and Level change scene.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J08_HelpTests : GameTest
{
	/// <summary>
	/// Built inactive so HelpUI wakes only once its arrows, page and dots are assigned.
	/// </summary>
	static HelpUI MakeHelp()
	{
		GameObject go = Make("Help");
		go.SetActive(false);
		HelpUI help = go.AddComponent<HelpUI>();
		help.right = Make("Right", go.transform);
		help.left = Make("Left", go.transform);
		help.page = Make("Page", go.transform).AddComponent<RectTransform>();
		help.points = new[] { Make<Image>("P0", go.transform), Make<Image>("P1", go.transform), Make<Image>("P2", go.transform) };
		help.activePoint = new Sprite();
		help.noactivePoint = new Sprite();
		go.SetActive(true);
		return help;
	}

	/// <summary>
	/// For page n the left arrow shows only past 0, the right only before 2, dot n is active, and
	/// the page sits at x = -660*n with y 2, e.g. -1320 on the last page.
	/// </summary>
	static void Shows(HelpUI help, int index)
	{
		Seconds(0.6f);
		Assert.Equal(index, help.nowIndex);
		Assert.Equal(index > 0, help.left.activeSelf);
		Assert.Equal(index < 2, help.right.activeSelf);
		Assert.Equal(Enumerable.Range(0, 3).Select(i => i == index ? help.activePoint : help.noactivePoint), help.points.Select(p => p.sprite));
		Assert.Equal(new Vector3(-660 * index, 2, 0), ((RectTransform)help.page).anchoredPosition3D);
	}

	[Fact]
	public void J8_Help()
	{
		HelpUI help = MakeHelp();
		Shows(help, 0);
		help.OnRight();
		Shows(help, 1);
		help.OnRight();
		// Presses past the last or the first page leave the index where it is.
		help.OnRight();
		Shows(help, 2);
		help.OnLeft();
		Shows(help, 1);
		help.OnLeft();
		help.OnLeft();
		Shows(help, 0);
	}

	[Theory]
	[InlineData(false, "Cover")]
	[InlineData(true, "LevelSelect")]
	public void BackAndLevelChangeScene(bool level, string scene)
	{
		HelpUI help = MakeHelp();
		if (level) help.OnLevel();
		else help.OnBack();
		// The scene is still Test at 1.9 seconds and has changed by 2.1, so the switch comes
		// inside that window.
		Seconds(1.9f);
		Assert.Equal("Test", Application.loadedLevelName);
		Seconds(0.2f);
		Assert.Equal(scene, Application.loadedLevelName);
	}
}
