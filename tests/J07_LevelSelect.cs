// J7 Level select: pages, one icon per level record, starting an unlocked level, the page dots.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class J07_LevelSelectTests : GameTest
{
	/// <summary>
	/// Shared sprites let the dot checks compare by reference which dot is selected.
	/// </summary>
	static Sprite on = new Sprite(), off = new Sprite();

	// The level select scene with two icons a page.
	static LevelSelect MakeScene()
	{
		GameObject root = Make("Scene");
		root.SetActive(false);
		LevelSelect select = Make<LevelSelect>("LevelSelect", root.transform);
		select.pageSelect = Make<SelectType1>("Pages", root.transform);
		select.pageSelect.page = Make("Page", root.transform).AddComponent<RectTransform>();
		LevelListMaker maker = select.maker = Make<LevelListMaker>("Maker", root.transform);
		// Two icons a page and two a line: the three level records make two pages, the third icon
		// alone on page two at x = 800.
		maker.pageCountPer = 2;
		maker.lineCount = 2;
		maker.plane = select.pageSelect.page;
		LevelIcon icon = Make<LevelIcon>("Icon", root.transform);
		icon.levelText = Make<Text>("Text", icon.transform);
		icon.lockImage = Make("Lock", icon.transform);
		icon.stars = new[] { Make("S1", icon.transform), Make("S2", icon.transform), Make("S3", icon.transform) };
		maker.copyobj = icon.gameObject;
		PagePoint1 dots = Make<PagePoint1>("Dots", root.transform);
		dots.selector = select.pageSelect;
		dots.choosePoint = on;
		dots.noChoosePoint = off;
		root.SetActive(true);
		Seconds(0.6f);
		return select;
	}

	static LevelIcon Icon(int level)
	{
		return GameObject.Find("level" + level).GetComponent<LevelIcon>();
	}

	[Fact]
	public void J7_LevelSelect()
	{
		// Level 1 gets two stars, level 2 is unlocked, and nowlevel 3 is expected to open the
		// selector on page 1, the page holding level 3, so the page sits at x = -800.
		Main.Sington().GetNowLevelData(1).nowStars = 2;
		Main.Sington().GetNowLevelData(2).isunlcok = true;
		Main.Sington().GetUserData().nowlevel = 3;
		LevelSelect select = MakeScene();
		Assert.Equal(2, select.pageSelect.maxPage);
		Assert.Equal(1, select.pageSelect.nowPage);
		Assert.Equal(-800, select.pageSelect.page.anchoredPosition.x);
		Assert.Equal(3, select.pageSelect.page.childCount);
		Assert.Equal(new Vector3(800, 0, 0), Icon(3).transform.localPosition);

		Assert.Equal("1", Icon(1).levelText.text);
		Assert.Equal(new[] { true, true, false }, Icon(1).stars.Select(s => s.activeSelf));
		Assert.False(Icon(1).lockImage.activeSelf);
		Assert.Equal("2", Icon(2).levelText.text);
		// A locked level shows no number and shows its lock image.
		Assert.Equal("", Icon(3).levelText.text);
		Assert.True(Icon(3).lockImage.activeSelf);

		PagePoint1 dots = Object.FindObjectOfType<PagePoint1>();
		// The selected page's dot uses on and every other dot off, so page 1 of 2 gives off, on.
		Assert.Equal(new[] { off, on }, dots.points.Select(p => p.sprite));

		// Clicking an unlocked icon stores its level as nowlevel before the Game scene loads.
		Icon(2).OnClick();
		Assert.Equal(2, Main.Sington().GetUserData().nowlevel);
		Seconds(1.1f);
		Assert.Equal("Game", Application.loadedLevelName);
	}

	[Fact]
	public void ALockedIconDoesNothingAndBackGoesToMain()
	{
		LevelSelect select = MakeScene();
		// With the starting nowlevel of 1 the selector opens on page 0.
		Assert.Equal(0, select.pageSelect.nowPage);
		// Level 2 is still locked here, so the click leaves nowlevel at 1 and the scene at Test.
		Icon(2).OnClick();
		Frames(2);
		Assert.Equal(1, Main.Sington().GetUserData().nowlevel);
		Assert.Equal("Test", Application.loadedLevelName);
		select.Back();
		Seconds(2.1f);
		Assert.Equal("Main", Application.loadedLevelName);
	}

	[Fact]
	public void PagingStaysInsideThePagesAndTheDotsFollow()
	{
		SelectType1 pages = MakeScene().pageSelect;
		PagePoint1 dots = Object.FindObjectOfType<PagePoint1>();
		// Extra presses past either end are expected to clamp: nowPage stays within 0 and 1 and
		// the page sits at -800 times nowPage.
		pages.OnRight();
		pages.OnRight();
		Seconds(0.6f);
		Assert.Equal(1, pages.nowPage);
		Assert.Equal(-800, pages.page.anchoredPosition.x);
		Assert.Equal(new[] { off, on }, dots.points.Select(p => p.sprite));
		pages.OnLeft();
		pages.OnLeft();
		Seconds(0.6f);
		Assert.Equal(0, pages.nowPage);
		Assert.Equal(0, pages.page.anchoredPosition.x);
		Assert.Equal(new[] { on, off }, dots.points.Select(p => p.sprite));
	}

	[Fact]
	public void DotsFollowAChangedPageCount()
	{
		LevelSelect select = MakeScene();
		PagePoint1 dots = Object.FindObjectOfType<PagePoint1>();
		// Setting the page fields directly and calling Creat rebuilds the dots: three dots 10
		// apart, only the third on.
		select.pageSelect.maxPage = 3;
		select.pageSelect.nowPage = 2;
		dots.Creat();
		Frames(1);
		Assert.Equal(3, dots.transform.childCount);
		Assert.Equal(new[] { 0f, 10f, 20f }, dots.points.Select(p => p.rectTransform.anchoredPosition.x));
		Assert.Equal(new[] { off, off, on }, dots.points.Select(p => p.sprite));
	}
}
