/*
 * Drives whole play sessions through GameRun's scripted commands ("wait n", "click name", "back")
 * and checks the game state, the on-screen text and the saved prefs that result. Most tests start
 * from Playing, which builds a run from extra prefs through GameRun.Returning, presses play and
 * waits until loading is over, so they begin in INGAME. Assertions read shared static state
 * (GameStates.currentState, GameManager.SharedInstance, DragonCollision, GameConstant) right after
 * each Run call, so the order of commands and checks inside a test matters. TotalCoin rises during
 * a run, and TotalAddCoine is the balance the run's coins are credited into when it ends.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class RunTests
{
	/// <summary>
	/// One second lets the menu appear, and five after play get past loading; the first test shows
	/// the state is still LOADING right after the click.
	/// </summary>
	static GameRun Playing(params (string, object)[] extra)
	{
		var game = new GameRun(GameRun.Returning(extra));
		game.Run("wait 1", "click play", "wait 5");
		return game;
	}

	[Fact]
	public void PlayLoadsTheRunWithItsScoreRunning()
	{
		var game = new GameRun(GameRun.Returning());
		game.Run("wait 1", "click play");
		Assert.Contains("Loading(Clone): Loading...", game.Screen);
		Assert.Equal(GAME_STATE.LOADING, GameStates.currentState);
		game.Run("wait 5");
		Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
		Assert.DoesNotContain("Loading", game.Screen);
		// The score counts up while running, so five seconds in it falls between 5 and 15; the HUD
		// label must show exactly the stored pref.
		Assert.InRange(game.Pref("CurrentScore"), 5, 15);
		Assert.Contains("Hud/scorenumtext: " + game.Pref("CurrentScore"), game.Screen);
	}

	[Fact]
	public void PauseStopsTheRunAndResumeRestartsIt()
	{
		var game = Playing(("TutorialStrip", 2));
		game.Run("click pause", "wait 1");
		int paused = game.Pref("CurrentScore");
		Assert.Contains("pausescreen/pausetext: Paused", game.Screen);
		Assert.Contains("pausescreen/pmission1text: Score 500 points in one run", game.Screen);
		// A further second spent paused must leave the score exactly where it stopped.
		game.Run("wait 1");
		Assert.Equal(paused, game.Pref("CurrentScore"));
		game.Run("click resume", "wait 1");
		Assert.True(game.Pref("CurrentScore") > paused);
		Assert.DoesNotContain("pausescreen", game.Screen);
		// Back from INGAME opens the pause menu and a second back closes it again, so the key
		// toggles between the two states.
		game.Run("back");
		Assert.Equal(GAME_STATE.PAUSEMENU, GameStates.currentState);
		game.Run("back");
		Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
		game.Run("click pause", "click pauseclose");
		Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
	}

	[Fact]
	public void RocketSpendsOneAndPushesTheDragonBackThenOpensTheBuyPopup()
	{
		// With one rocket, the first click spends it and the second opens the buy popup. Each buy
		// costs 50: 120 → 70 → 20. The shield purchase then finds only 20 coins and goes to the
		// shop instead.
		var game = Playing(("RocketPow", 1), ("TotalAddCoine", 120));
		float before = DragonCollision.DragonEnemy.transform.position.y;
		game.Run("click rocket");
		Assert.Equal(0, game.Pref("RocketPow"));
		// The dragon must end up more than five units below where it stood before the click.
		Assert.True(DragonCollision.DragonEnemy.transform.position.y < before - 5);
		Assert.Contains("RocketButton/RocketCount: 0", game.Screen);

		game.Run("click rocket");
		Assert.Equal(GAME_STATE.BUYSHIELDROCKETINGAME, GameStates.currentState);
		game.Run("click buyrockets");
		Assert.Equal(1, game.Pref("RocketPow"));
		Assert.Equal(70, game.Pref("TotalAddCoine"));
		Assert.Contains("powerupno1textingame1: 1", game.Screen);
		game.Run("click buyrockets", "click buyshield");
		Assert.Equal(GAME_STATE.SHOP, GameStates.currentState);
		Assert.Equal(20, game.Pref("TotalAddCoine"));
	}

	[Fact]
	public void ShieldKeepsTheDragonFromTakingThePlayer()
	{
		// The dragon reaches an unshielded player about five seconds into a run, so eight seconds
		// still in INGAME with isOut false show the level-5 shield held it off.
		var game = Playing(("ShieldPow", 1), ("ShieldLevel", 5));
		game.Run("click shield");
		Assert.Equal(0, game.Pref("ShieldPow"));
		game.Run("wait 8");
		Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
		Assert.False(CenterPlayer.isOut);
		game.Run("click shield");
		Assert.Equal(GAME_STATE.BUYSHIELDROCKETINGAME, GameStates.currentState);
		// againresume closes the buy popup without buying anything and returns to the run.
		game.Run("click againresume");
		Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
	}

	[Fact]
	public void DragonReachingThePlayerOpensTheSaveMeCountdownAndCoinsRevive()
	{
		// Five seconds after Playing the dragon catches the player. The countdown starts at 5 and
		// the coin revive is priced at 200; two seconds later the countdown reads 3.
		var game = Playing(("TotalAddCoine", 300));
		game.Run("wait 5");
		Assert.Equal(GAME_STATE.SAVEME, GameStates.currentState);
		Assert.Contains("savemescreen/Countdown: 5", game.Screen);
		Assert.Contains("savemescreen/txtbtncointry: 200", game.Screen);
		game.Run("wait 2");
		Assert.Contains("savemescreen/Countdown: 3", game.Screen);
		int coins = game.Pref("TotalCoin");

		// The coin revive takes 200 from the balance (300 → 100) and from the run's TotalCoin. The
		// range allows for one coin picked up in the meantime. It raises RetryCoin to 400 for the
		// next revive and records one save-me.
		game.Run("click cointry");
		Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
		Assert.False(GameManager.SharedInstance.isGamePause);
		Assert.Equal(400, GameConstant.RetryCoin);
		Assert.Equal(100, game.Pref("TotalAddCoine"));
		Assert.InRange(game.Pref("TotalCoin"), coins - 200, coins - 199);
		Assert.Equal(1, game.Pref(PlayersPrefData.savemecount));
	}

	[Fact]
	public void ShortOfCoinsTheShopOpensOnTheCoinTabAndBackReturnsToTheCountdown()
	{
		// With 50 coins, below the 200 price, the coin revive opens the shop on its coin tab only.
		// Leaving the shop returns to SAVEME with the countdown back at 5, and the apple button
		// with no apples opens the apple tab.
		var game = Playing(("TotalAddCoine", 50), ("TutorialStrip", 2));
		game.Run("wait 5", "click cointry");
		Assert.Equal(GAME_STATE.SHOP, GameStates.currentState);
		Assert.Contains("shopscreen/Coins/ingamecointxtwatchad: Watch an ad", game.Screen);
		Assert.DoesNotContain("shopscreen/Apples", game.Screen);
		game.Run("click ingameshopback");
		Assert.Equal(GAME_STATE.SAVEME, GameStates.currentState);
		Assert.Contains("savemescreen/Countdown: 5", game.Screen);
		game.Run("click btnapple");
		Assert.Equal(GAME_STATE.SHOP, GameStates.currentState);
		Assert.Contains("shopscreen/Apples/ingmapptxtwatchad", game.Screen);
		game.Run("back");
		Assert.Equal(GAME_STATE.SAVEME, GameStates.currentState);
	}

	[Fact]
	public void AfterATripToTheShopTheReviveButtonIsBackAndPaysWithWhatTheShopGave()
	{
		// Coin path: an ad adds 50, so 160 + 50 = 210 covers 200 and leaves 10. Apple path: an ad
		// adds one apple, which the revive spends, leaving 0. The second press of the same button
		// must revive instead of reopening the shop.
		foreach (var (press, ad, coins) in new[] { ("cointry", "btnWatchadd", 160), ("btnapple", "appbtnWatchadd", 0) }) {
			var game = Playing(("TotalAddCoine", coins));
			game.Run("wait 5", "click " + press, "click " + ad, "click ingameshopback", "click " + press);
			Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
			Assert.False(GameManager.SharedInstance.isGamePause);
			Assert.Equal(coins == 0 ? 0 : 10, game.Pref("TotalAddCoine"));
			Assert.Equal(0, game.Pref("TotalApple"));
		}
	}

	[Fact]
	public void CoinsCreditedDuringTheRunDoNotCancelTheCoinsItCollected()
	{
		// A stored best of 1000 keeps the run from setting a new high score, so it ends on
		// GAMEDECISION rather than HIGHESTSCORE.
		var game = Playing(("TotalAddCoine", 20), ("FinalHighScore", 1000));
		game.Run("wait 5");
		// Coins picked up in the first five seconds, measured before the ad adds its 50.
		int collected = game.Pref("TotalCoin") - 20;
		game.Run("click cointry", "click btnWatchadd", "click ingameshopback", "wait 6");
		Assert.Equal(GAME_STATE.GAMEDECISION, GameStates.currentState);
		// Both the ad's 50 and the run's pickups must reach the balance: 20 + 50 + collected.
		// Waiting six seconds lets the countdown run out.
		Assert.Equal(20 + 50 + collected, game.Pref("TotalAddCoine"));
	}

	[Fact]
	public void ARunThatCompletesAMissionEndsOnTheEndMissionScreen()
	{
		foreach (string button in new[] { "replay", "mainmenu" }) {
			// Using both rockets completes the "Use 2 rockets" mission, so the run ends on
			// ENDMISSION instead of the normal game over. From there, replay starts a new run and
			// mainmenu goes home.
			var game = new GameRun(GameRun.Returning(("RocketPow", 2), ("FinalHighScore", 1000)));
			game.Run("wait 1", "click play", "wait 3", "click rocket", "click rocket", "wait 30");
			Assert.Equal(GAME_STATE.ENDMISSION, GameStates.currentState);
			Assert.Contains("endmissionscreen/emission2text: Use 2 rockets: Done", game.Screen);
			game.Run("click " + button, "wait 5");
			Assert.Equal(button == "replay" ? GAME_STATE.INGAME : GAME_STATE.MAIN_MENU, GameStates.currentState);
		}
	}

	[Fact]
	public void AnAppleRevivesAndDoublesTheApplePrice()
	{
		var game = Playing(("TotalApple", 3));
		// The manager's apple field is set to match the pref before the revive reads it.
		GameManager.SharedInstance.TotalApple = 3;
		game.Run("wait 5", "click btnapple");
		Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
		Assert.Equal(2, game.Pref("TotalApple"));
		// One apple is spent (3 → 2), and the price of the next apple revive rises to 2.
		Assert.Equal(2, GameConstant.RetryApple);
	}

	[Fact]
	public void CountdownOverShowsTheGameOverAndReplayBanksScoreAndCoins()
	{
		var game = Playing(("FinalHighScore", 1000), ("TotalAddCoine", 10));
		// Eleven seconds covers about five until the player is caught plus the full countdown from
		// 5. The score reported is the stored best of 1000, not this run's lower score.
		string printed = game.Run("wait 11");
		Assert.Equal(GAME_STATE.GAMEDECISION, GameStates.currentState);
		int score = game.Pref("CurrentScore");
		Assert.Contains("Play Games: score 1000 reported", printed);
		Assert.Contains("Header/currentscoretxt: " + score, game.Screen);
		Assert.Contains("DailyRows/LeaderboardRow(Clone)/name: Pixel Games", game.Screen);
		int gained = game.Pref("TotalCoin") - 10;
		Assert.True(gained > 0);
		Assert.Equal(10 + gained, game.Pref("TotalAddCoine"));

		// The weekly tab sets the game-over screen's fifth child to full scale and hides the daily
		// rows.
		game.Run("click ingamebtnweekly");
		Assert.Equal(Vector3.one, GameManager.SharedInstance.GameOverScreen.transform.GetChild(4).localScale);
		Assert.DoesNotContain("DailyRows/", game.Screen);

		// Replay must not credit the run's coins a second time or lower the stored best, and
		// CurrentScore is reset to 0.
		game.Run("click replay", "wait 1");
		Assert.Equal(10 + gained, game.Pref("TotalAddCoine"));
		Assert.Equal(1000, game.Pref("FinalHighScore"));
		Assert.Equal(GAME_STATE.LOADING, GameStates.currentState);
		Assert.Equal(0, game.Pref("CurrentScore"));
	}

	[Fact]
	public void ANewBestShowsTheHighScoreScreenAndMainMenuGoesHome()
	{
		// With no stored best, any positive score counts as a new high score.
		var game = Playing();
		game.Run("wait 11");
		Assert.Equal(GAME_STATE.HIGHESTSCORE, GameStates.currentState);
		int best = game.Pref("FinalHighScore");
		Assert.True(best > 0);
		Assert.Contains("highestscorescreen/gameoverscoretxt: " + best, game.Screen);
		Assert.Contains("highestscorescreen/endscore: New high score!", game.Screen);
		game.Run("click mainmenu", "wait 1");
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
		Assert.Equal(best, game.Pref("FinalHighScore"));
	}

	[Fact]
	public void TutorialStagesLeadFromTheFirstRunToANormalRun()
	{
		// A fresh install apart from one shield. Choosing a language, confirming and waiting
		// twelve seconds reach the main menu and set FirstTimeGame.
		var game = new GameRun(new Dictionary<string, object> { ["ShieldPow"] = 1 });
		game.Run("wait 1", "click langbtn5", "click btnok", "wait 12");
		Assert.StartsWith("scene: MainMenu", game.Screen);
		Assert.Equal(1, game.Pref("FirstTimeGame"));
		game.Run("click play", "wait 10");
		// During the first tutorial run sectuto is 2, and the shield hint holds the score still
		// until the shield is used.
		Assert.Equal(2, game.Pref("sectuto"));
		Assert.Contains("NotifyPowerUp/txtclickshield", game.Screen);
		int score = game.Pref("CurrentScore");
		game.Run("wait 1");
		Assert.Equal(score, game.Pref("CurrentScore"));
		game.Run("click shield", "wait 1");
		Assert.Equal(0, game.Pref("ShieldPow"));
		Assert.True(game.Pref("CurrentScore") > score);
		Assert.DoesNotContain("NotifyPowerUp", game.Screen);
		game.Run("wait 20");
		Assert.Contains("onretryover/RetryButton", game.Screen);
		game.Run("click mainmenu", "wait 1");
		Assert.StartsWith("scene: MainMenu", game.Screen);
		// Returning to the menu after the tutorial retry screen sets OnPlaytuto. The next play
		// moves to sectuto 4, with no hints shown.
		Assert.Equal(1, game.Pref("OnPlaytuto"));
		game.Run("click play", "wait 5");
		Assert.Equal(4, game.Pref("sectuto"));
		Assert.DoesNotContain("TutorialHints", game.Screen);
		// After the tutorial stages, a restart must open the main menu rather than resume a
		// tutorial run.
		game.Start();
		game.Run("wait 1");
		Assert.StartsWith("scene: MainMenu", game.Screen);
	}

	[Fact]
	public void HowToPlayPausesOnThePowerUpHintRetryRestartsItAndBackReturnsToSettings()
	{
		// How to play, opened from settings, runs an in-game session that pauses on the rocket
		// hint. Howtoplay is 2 during it, 1 after retry, and 3 after backing out to settings.
		var game = new GameRun(GameRun.Returning(("TutorialStrip", 2)));
		game.Run("wait 1", "click settings", "click helpbtn", "wait 10");
		Assert.StartsWith("scene: InGame", game.Screen);
		Assert.Equal(2, game.Pref("Howtoplay"));
		Assert.Contains("NotifyPowerUp/txtclickrocket", game.Screen);
		float dragon = DragonCollision.DragonEnemy.transform.position.y;
		// Using the rocket on the hint both pushes the dragon back and lifts the pause.
		game.Run("click rocket");
		Assert.True(DragonCollision.DragonEnemy.transform.position.y < dragon - 5);
		Assert.False(GameManager.SharedInstance.isGamePause);
		game.Run("wait 20", "click retry", "wait 1");
		Assert.Equal(1, game.Pref("Howtoplay"));
		Assert.Contains("TutorialHints/HowToPlayBack", game.Screen);
		game.Run("back", "wait 1");
		Assert.StartsWith("scene: MainMenu", game.Screen);
		Assert.Equal(GAME_STATE.SETTINGS, GameStates.currentState);
		Assert.Equal(3, game.Pref("Howtoplay"));
	}

	[Fact]
	public void CaughtInTheTutorialReplayRestartsTheStageAndRetryTheStrip()
	{
		// At tutorial stage 1 with three rockets, being caught shows the tutorial retry screen
		// instead of the save-me countdown, and RetryCount reads 3.
		var game = new GameRun(GameRun.Returning(("sectuto", 1), ("FirstTimeGame", 1), ("RocketPow", 3)));
		game.Run("wait 10", "click rocket", "wait 20");
		Assert.Contains("onretryover/RetryButton: Retry", game.Screen);
		Assert.NotEqual(GAME_STATE.SAVEME, GameStates.currentState);
		Assert.Equal(3, InstantiateStrip.RetryCount);
		// Replay restarts the stage at its rocket hint. Retry, by contrast, resumes play at once,
		// with the dragon active and the game unpaused.
		game.Run("click replay", "wait 10");
		Assert.Contains("NotifyPowerUp/txtclickrocket", game.Screen);
		game.Run("click rocket", "wait 20", "click retry");
		Assert.StartsWith("scene: InGame", game.Screen);
		Assert.DoesNotContain("onretryover/RetryButton", game.Screen);
		Assert.True(DragonCollision.isDragon);
		Assert.False(GameManager.SharedInstance.isGamePause);
		// Finishing through onoverplay sets FirstTimeTutorial to 2, and no tutorial hints remain.
		game.Run("wait 5", "click rocket", "wait 20", "click onoverplay", "wait 5");
		Assert.Equal(2, game.Pref("FirstTimeTutorial"));
		Assert.DoesNotContain("TutorialHints", game.Screen);
	}
}
