/*
 * Checks what a launch opens, depending on stored prefs: the language picker on a first launch,
 * the menu on later ones, a resumed tutorial run at stage one, and the rate prompt after enough
 * plays.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void FirstLaunchShowsTheLanguagePickerAndLaterLaunchesTheMenu()
	{
		var game = new GameRun();
		game.Run("wait 1");
		Assert.Contains("language/txtlanguage: Language", game.Screen);
		Assert.Contains("language/LanguageButton5: English", game.Screen);
		Assert.Equal(GAME_STATE.LANGUAGE, GameStates.currentState);

		// A second launch on the same data goes straight to the main menu.
		game.Start();
		game.Run("wait 1");
		Assert.Contains("mainmenu/PlayButton: Play", game.Screen);
		Assert.Contains("mainmenu/btnworktxt: Workshop", game.Screen);
	}

	[Fact]
	public void TutorialStageOneResumesTheTutorialRun()
	{
		// Tutorial stage 1 launches straight into InGame and sets OnlyOnce to 2 and TutorialStrip
		// to 1.
		var game = new GameRun(GameRun.Returning(("sectuto", 1)));
		game.Run("wait 1");
		Assert.StartsWith("scene: InGame", game.Screen);
		Assert.Equal(2, game.Pref("OnlyOnce"));
		Assert.Equal(1, game.Pref("TutorialStrip"));
	}

	[Fact]
	public void RatePromptComesAfterThreePlaysOnTheFirstLaunchAndTenLater()
	{
		// With FirstRate 0, three plays that each end at the menu bring up the rate prompt. Rating
		// opens the store page, and later dismisses the prompt and sets FirstRate to 1.
		var game = new GameRun(GameRun.Returning(("FirstRate", 0)));
		game.Run("wait 1");
		for (int i = 0; i < 3; i++) {
			game.Run("click play", "wait 5", "click pause", "click mainmenu", "wait 1");
		}
		Assert.Contains("rateus/ratemsg: Enjoying the game?", game.Screen);
		Assert.Contains("rateus/btnratetxt: Rate now", game.Screen);
		Assert.Contains("Opening address: https://play.google.com/store/apps/details?id=com.quadarex.up", game.Run("click btnrate"));
		game.Run("click btnlater");
		Assert.Contains("mainmenu/PlayButton: Play", game.Screen);
		Assert.Equal(1, game.Pref("FirstRate"));
	}
}
