/*
 * Builds the game-over panel for a score and checks its count-up, the best score kept in
 * PlayerPrefs, and that its buttons fade before loading a level.
 */
using UnityEngine;
using Xunit;

public class OverTests : SceneTest
{
	[Fact]
	public void PanelCountsUpAndKeepsAHigherScoreAsBest()
	{
		// The best score outlives each run, so it is set before the panel reads it.
		PlayerPrefs.SetFloat("best_score", 0f);
		Program.Over(7f);
		OverScene over = Find<OverScene>();
		Engine.Play(0.2f);
		Assert.Matches("^0[1-6]$", over.scoreText.text);
		float largest = 0f;
		for (int frame = 0; frame < 40; frame++)
		{
			Engine.Play(0.02f);
			largest = System.Math.Max(largest, over.transform.localScale.x);
		}
		// The panel swells to 2.5 and settles at 2, and the score is shown with two digits.
		Assert.Equal(2.5f, largest, 2);
		Assert.Equal(new Vector3(2f, 2f, 2f), over.transform.localScale);
		Assert.Equal("07", over.scoreText.text);
		Assert.Equal("07", over.bestText.text);
		Assert.Equal(7f, PlayerPrefs.GetFloat("best_score"));
	}

	[Fact]
	public void ALowerScoreLeavesTheBest()
	{
		PlayerPrefs.SetFloat("best_score", 150f);
		Program.Over(90f);
		Engine.Play(1f);
		Assert.Equal("90", Find<OverScene>().scoreText.text);
		Assert.Equal("150", Find<OverScene>().bestText.text);
		Assert.Equal(150f, PlayerPrefs.GetFloat("best_score"));
	}

	[Theory]
	[InlineData("Restart", "GameScene")]
	[InlineData("BackMenuScene", "MenuScene")]
	public void ButtonsFadeThenLoad(string button, string level)
	{
		Program.Over(90f);
		Engine.Play(1f);
		Program.Do(button);
		AssertFadesInThenLoads(Find<OverScene>().faderScreen, level);
	}
}
