/*
 * Covers the leaderboard, achievements and Facebook calls. Results are read from what the game
 * prints and from the rows built under LeaderboardObj.SharedInstance. PLAYER_NAME is set before a
 * GameRun is built or restarted to pick the player name, and it is cleared afterwards so other
 * tests get the default.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SocialTests
{
	/// <summary>
	/// Returns the Image of the row whose second child's Text equals name, or null when no row
	/// matches. Callers dereference the result, so a missing row fails with an exception.
	/// </summary>
	static Image RowOf(string name, Transform rows)
	{
		for (int i = 0; i < rows.childCount; i++) {
			if (rows.GetChild(i).GetChild(1).GetComponent<Text>().text == name) return rows.GetChild(i).GetComponent<Image>();
		}
		return null;
	}

	[Fact]
	public void LeaderboardShowsSamplePlayersUntilReportedScoresArriveWithTheOwnRowGreen()
	{
		System.Environment.SetEnvironmentVariable("PLAYER_NAME", "Ada");
		var game = new GameRun(GameRun.Returning(("FinalHighScore", 1000), ("TutorialStrip", 2)));
		System.Environment.SetEnvironmentVariable("PLAYER_NAME", null);
		game.Run("wait 1", "click leaderboardbutton");
		// Before any score is reported, the board holds twenty sample rows.
		Assert.Equal(20, LeaderboardObj.SharedInstance.transform.childCount);
		Assert.Contains("DailyRows/LeaderboardRow(Clone)/name: Pixel Games", game.Screen);
		Assert.Contains("DailyRows/LeaderboardRow(Clone)/score: 5990", game.Screen);

		string printed = game.Run("click leaderbordback", "click play", "wait 16");
		Assert.Contains("Play Games: score 1000 reported to LEADERBOARD_ID", printed);
		game.Run("click overmenu", "wait 1", "click leaderboardbutton", "click google");
		// After the run reports 1000, the google button replaces the sample rows with reported
		// scores and tints the player's own row green.
		Assert.Contains("DailyRows/LeaderboardRow(Clone)/name: Ada", game.Screen);
		Assert.Contains("DailyRows/LeaderboardRow(Clone)/score: 1000", game.Screen);
		Assert.Equal(Color.green, RowOf("Ada", LeaderboardObj.SharedInstance.transform).color);
		game.Run("click btnweekly");
		Assert.Contains("WeeklyRows/LeaderboardRow(Clone)/name: Ada", game.Screen);
		Assert.DoesNotContain("DailyRows", game.Screen);
		game.Run("click btnMonthly");
		Assert.Contains("AllTimeRows/LeaderboardRow(Clone)/rank: 1", game.Screen);
	}

	[Fact]
	public void EachPlayerOnOneDataFolderKeepsHisOwnRowAndAScoreWithNoProfileIsLeftOut()
	{
		var game = new GameRun(GameRun.Returning(("FinalHighScore", 1000), ("TutorialStrip", 2)));
		// A score from a user with no profile is written straight into playgames.json in the
		// game's data folder, and it must never appear as a row.
		System.IO.File.WriteAllText(System.IO.Path.Combine(game.Data, "playgames.json"),
			"[{\"board\":\"LEADERBOARD_ID\",\"userID\":\"player:Gone\",\"value\":500,\"date\":\"" + System.DateTime.UtcNow.ToString("o") + "\"}]");
		try {
			foreach (var (name, best) in new[] { ("Ada", 1000), ("Bob", 700) }) {
				System.Environment.SetEnvironmentVariable("PLAYER_NAME", name);
				PlayerPrefs.SetInt("FinalHighScore", best);
				game.Run("wait 1");
				// The restart picks up the new PLAYER_NAME and FinalHighScore before the run
				// reports that player's best.
				game.Start();
				Assert.Contains("score " + best + " reported", game.Run("wait 1", "click play", "wait 16"));
			}
		} finally {
			System.Environment.SetEnvironmentVariable("PLAYER_NAME", null);
		}
		game.Run("click overmenu", "wait 1", "click leaderboardbutton", "click google");
		Transform rows = LeaderboardObj.SharedInstance.transform;
		foreach (var (name, score, rank) in new[] { ("Ada", "1000", "1"), ("Bob", "700", "2") }) {
			Transform row = RowOf(name, rows).transform;
			// Child 2 holds the score and child 3 the rank; the higher best ranks first.
			Assert.Equal(score + " " + rank, row.GetChild(2).GetComponent<Text>().text + " " + row.GetChild(3).GetComponent<Text>().text);
		}
	}

	[Fact]
	public void SignedOutTheLeaderboardButtonSignsInFirst()
	{
		var game = new GameRun(GameRun.Returning());
		game.Run("wait 1");
		Assert.True(GooglePlayIntegration.SharedInstance.isValidorNot());
		GooglePlayIntegration.SharedInstance.logout();
		GooglePlayIntegration.SharedInstance.isLoginSuccesful = false;
		Assert.False(GooglePlayIntegration.SharedInstance.isValidorNot());
		// With the session cleared, the first leaderboard click only signs in and stays on
		// MAIN_MENU; the second click opens the board.
		string printed = game.Run("click leaderboardbutton");
		Assert.Contains("Play Games: signed in as Player", printed);
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
		game.Run("click leaderboardbutton");
		Assert.Equal(GAME_STATE.LEADERBOARD, GameStates.currentState);
	}

	[Fact]
	public void MilestonesUnlockOnceAndTheAchievementsScreenListsThem()
	{
		// Twenty-nine rockets already used plus two in this run reach 30. The unlock must print
		// exactly once, not once per click.
		var game = new GameRun(GameRun.Returning(("RocketPow", 2), (PlayersPrefData.useRocket, 29)));
		string printed = game.Run("wait 1", "click play", "wait 5", "click rocket", "click rocket");
		Assert.Single(printed.Split('\n'), l => l.Contains("achievement ACHIEVEMENT_ID_ROCKET at 100%"));
		Assert.Equal(30, game.Pref(PlayersPrefData.useRocket));
		printed = game.Run("click pause", "click mainmenu", "wait 1", "click achivement");
		Assert.Contains("Play Games: achievements screen (ACHIEVEMENT_ID_ROCKET)", printed);
	}

	[Fact]
	public void CounterMilestonesKeepTheirRules()
	{
		var game = new GameRun(GameRun.Returning(("CollectCoin", 15900)));
		game.Run("wait 1");
		GooglePlayIntegration gp = GooglePlayIntegration.SharedInstance;
		gp.ScoreIncreament(9500);
		gp.ScoreIncreament(10200);
		gp.CoinIncreament(150);
		gp.SaveMeCountIncreament(19);
		// Only the score and coin achievements unlock, in that order. Coins go 15900 + 150 =
		// 16050, and 19 save-mes unlock nothing.
		var unlocked = ((GooglePlayGames.PlayGamesPlatform)Social.Active).achievements;
		Assert.Equal(new[] { "ACHIEVEMENT_ID_SCORE", "ACHIEVEMENT_ID_COINS" }, unlocked);
		Assert.Equal(16050, game.Pref(PlayersPrefData.collectcoin));
		gp.ScoreIncreament(50);
		// A later report of 50 leaves score1 at 10200, so it keeps the best value rather than the
		// latest.
		Assert.Equal(10200, game.Pref(PlayersPrefData.score1));
	}

	[Fact]
	public void FacebookInviteAndShareLogInFirstAndSendTheBestScore()
	{
		var game = new GameRun(GameRun.Returning(("FinalHighScore", 4321)));
		// The invite logs in with public_profile before sending its request, and sharing posts the
		// stored best of 4321.
		string printed = game.Run("wait 1", "click facebookinvite");
		Assert.Contains("Facebook: logged in with public_profile", printed);
		Assert.Contains("Facebook: app request \"Play with me\" sent", printed);
		printed = game.Run("click fbshare");
		Assert.Contains("Facebook: shared \"My high score: 4321\"", printed);
	}
}
