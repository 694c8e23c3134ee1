/*
 * Tests the reward round in the Story1 scene, reached from the reward button or the hand button.
 * It checks the payout, the exit confirmation, and the Lives value after returning to the menu,
 * which must stay the same after a later normal run.
 */
using UnityEngine;
using Xunit;

public class StoryTests
{
	[Fact]
	public void RewardRoundPaysItsRewardAndTheMenuTakesOneLifeOnce()
	{
		// The reward button enters STORY and sets sectuto to 3. Four seconds later REWARD pays 100
		// coins: 10 → 110.
		var game = new GameRun(GameRun.Returning(("TotalAddCoine", 10), ("TutorialStrip", 2)));
		game.Run("wait 1", "click rewardbutton");
		Assert.StartsWith("scene: Story1", game.Screen);
		Assert.Equal(GAME_STATE.STORY, GameStates.currentState);
		Assert.Equal(3, game.Pref("sectuto"));
		game.Run("wait 4");
		Assert.Equal(GAME_STATE.REWARD, GameStates.currentState);
		Assert.Contains("rewardscore/RewardCoins: +100", game.Screen);
		Assert.Equal(110, game.Pref("TotalAddCoine"));
		game.Run("back", "wait 1");
		Assert.StartsWith("scene: MainMenu", game.Screen);
		Assert.Contains("mainmenu/coinetxt: 110", game.Screen);
		Assert.Equal(4, game.Pref("Lives"));
		Assert.Equal(2, game.Pref("ActiveTimer"));
		Assert.Equal(1, game.Pref("FirstTimeStory"));
		// A normal run and return to the menu must leave Lives at 4.
		game.Run("click play", "wait 5", "click pause", "click mainmenu", "wait 1");
		Assert.Equal(4, game.Pref("Lives"));
	}

	[Fact]
	public void MiniExitAsksFirstAndPaysOneHundredCoinsInTheMiniTutorial()
	{
		var game = new GameRun(GameRun.Returning(("TotalAddCoine", 10)));
		// The exit prompt stops the symbols (ismove false), and minino starts them again. On this
		// first visit, confirming the exit still pays 100: 10 → 110.
		game.Run("wait 1", "click btnhand", "wait 1", "click btnminiexit");
		Assert.Equal(GAME_STATE.MINIEXIT, GameStates.currentState);
		Assert.Contains("minipop/minidisc: Leave the reward round? You will lose this reward.", game.Screen);
		Assert.False(CollisionSymbol.ismove);
		game.Run("click minino");
		Assert.Equal(GAME_STATE.STORY, GameStates.currentState);
		Assert.True(CollisionSymbol.ismove);
		game.Run("click btnminiexit", "click miniyes", "wait 1");
		Assert.StartsWith("scene: MainMenu", game.Screen);
		Assert.Equal(110, game.Pref("TotalAddCoine"));
		Assert.Equal(4, game.Pref("Lives"));
	}

	[Fact]
	public void OnLaterVisitsBackOpensTheMiniExitAndLeavingPaysNothing()
	{
		// FirstTimeStory 1 marks a later visit: back opens the exit prompt and leaving pays
		// nothing. story1back returns to the menu without a prompt and leaves Lives at 4.
		var game = new GameRun(GameRun.Returning(("TotalAddCoine", 10), ("FirstTimeStory", 1), ("TutorialStrip", 2)));
		game.Run("wait 1", "click rewardbutton", "wait 1", "back");
		Assert.Equal(GAME_STATE.MINIEXIT, GameStates.currentState);
		game.Run("click miniyes", "wait 1");
		Assert.StartsWith("scene: MainMenu", game.Screen);
		Assert.Equal(10, game.Pref("TotalAddCoine"));
		game.Run("click rewardbutton", "click story1back", "wait 1");
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
		Assert.Equal(4, game.Pref("Lives"));
	}
}
