// J3 Exit prompt: Escape outside Loading and Game opens one ExitGame prompt; Yes quits, No closes it.
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class J03_ExitPromptTests : GameTest
{
	/// <summary>
	/// Steps one frame after the key press so that code reading input during a frame sees the
	/// Escape before the next check.
	/// </summary>
	static void Escape()
	{
		Host.PressKey(KeyCode.Escape);
		Frames(1);
	}

	/// <summary>
	/// FindObjectsOfTypeAll also returns inactive objects, so a prompt that exists but is hidden
	/// still counts here.
	/// </summary>
	static int Prompts()
	{
		return Resources.FindObjectsOfTypeAll<ExitGame>().Length;
	}

	[Fact]
	public void J3_ExitPrompt()
	{
		Prefab("ExitGame", g => g.AddComponent<ExitGame>());
		SceneManager.LoadScene("Cover");
		Main.Sington();
		// Three presses must still leave a single prompt, so repeated Escape does not stack
		// copies.
		Escape();
		Escape();
		Escape();
		Assert.Equal(1, Prompts());
		GameObject.Find("ExitGame").GetComponent<ExitGame>().No();
		Frames(1);
		Assert.Equal(0, Prompts());
		// A fresh Escape reopens the prompt so Yes can be checked; quitting is seen only through
		// the text it writes to standard output.
		Escape();
		Assert.Contains("Application.Quit", Output(() => GameObject.Find("ExitGame").GetComponent<ExitGame>().Yes()));
	}

	[Theory]
	[InlineData("Loading")]
	[InlineData("Game")]
	public void NoPromptInLoadingOrGame(string scene)
	{
		Prefab("ExitGame", g => g.AddComponent<ExitGame>());
		SceneManager.LoadScene(scene);
		Main.Sington();
		Escape();
		Assert.Equal(0, Prompts());
	}
}
