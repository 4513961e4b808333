// J1 Boot: test.Start picks the resolution and goes to Cover through Loading.
using UnityEngine;
using Xunit;

/// <summary>
/// Each row gives a starting screen size and the size the test expects once boot has passed through
/// Loading and reached Cover.
/// </summary>
public class J01_BootTests : GameTest
{
	[Theory]
	[InlineData(1920, 1080, 1280, 768)]
	[InlineData(1280, 700, 800, 480)]
	[InlineData(1280, 800, 1280, 768)]
	[InlineData(1024, 768, 800, 480)]
	public void J1_Boot(int width, int height, int endWidth, int endHeight)
	{
		Screen.SetResolution(width, height, true);
		Make<test>("First");
		Frames(1);
		Assert.Equal("Loading", Application.loadedLevelName);
		// Three seconds of frames cover the Loading step; the last check expects Loading.lasScene
		// to hold Test, the scene the base constructor loaded.
		Seconds(3);
		Assert.Equal("Cover", Application.loadedLevelName);
		Assert.Equal(endWidth, Screen.width);
		Assert.Equal(endHeight, Screen.height);
		Assert.Equal("Test", Loading.lasScene);
	}
}
