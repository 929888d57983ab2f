/*
 * Builds the menu scene before each test and reads the console, where banner steps and device
 * actions are printed, to check the fader, the banner and each button.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	private const string storePage = "https://play.google.com/store/apps/details?id=com.examplegames.candylove";

	private GameObject fader;

	public MenuTests()
	{
		Program.Menu();
		fader = Find<MenuScene>().faderScreen;
	}

	[Fact]
	public void OpeningShowsTheBannerAndClearsTheFader()
	{
		Engine.Play(0.2f);
		// At 0.2 s the fader is partway clear; by 1.2 s it is fully clear and switched off.
		Assert.InRange(Alpha(fader), 0.1f, 0.9f);
		Engine.Play(1f);
		Assert.Equal(0f, Alpha(fader));
		Assert.False(fader.activeSelf);
		// The banner line joins the banner id, its 320x50 size and Bottom position; created,
		// loaded and shown must be the last three lines.
		string banner = "banner menu-banner 320x50 Bottom: ";
		Assert.EndsWith(banner + "created\n" + banner + "loaded\n" + banner + "shown\n", output.ToString());
	}

	[Fact]
	public void PlayHidesTheBannerAndFadesToTheGameScene()
	{
		Engine.Play(1f);
		Program.Do("StartGame");
		Assert.EndsWith("Bottom: hidden\n", output.ToString());
		AssertFadesInThenLoads(fader, "GameScene");
	}

	[Theory]
	[InlineData("RateGame", "OpenURL " + storePage)]
	[InlineData("OpenAllGame", "OpenURL https://play.google.com/store/search?q=pub:Example Games")]
	[InlineData("Share", "startActivity android.content.Intent setAction(android.content.Intent.ACTION_SEND) setType(text/plain) putExtra(android.content.Intent.EXTRA_SUBJECT, SUBJECT) putExtra(android.content.Intent.EXTRA_TEXT, " + storePage + ")")]
	[InlineData("ExitGame", "Quit")]
	public void ButtonsReachTheDevice(string button, string printed)
	{
		Program.Do(button);
		Assert.EndsWith(printed + "\n", output.ToString());
	}
}
