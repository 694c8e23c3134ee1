/*
 * Tests that call GameManager and CenterPlayer methods directly between player commands and check
 * preferences, labels and game state afterwards.
 */
using UnityEngine;
using Xunit;

public class OtherScriptsTests
{
	[Fact]
	public void BalancesAndPowerUpsChangeThroughGameManager()
	{
		var game = new GameRun(GameRun.Returning(("TotalAddCoine", 100), ("TotalApple", 3)));
		game.Run("wait 1");
		GameManager gm = GameManager.SharedInstance;
		gm.updateCoins(-150);
		gm.UpdateApples(2);
		gm.UpdateRocket(3);
		gm.UpdateShield(-1);
		game.Run("wait 0.1");
		Assert.Equal(-50, game.Pref("TotalAddCoine"));
		Assert.Contains("mainmenu/coinetxt: -50", game.Screen);
		Assert.Contains("mainmenu/appletxt: 5", game.Screen);
		Assert.Equal(3, game.Pref("RocketPow"));
		Assert.Equal(-1, game.Pref("ShieldPow"));

		game.Run("click shop");
		gm.inAppEvents("Back");
		Assert.False(gm.ShopScreen.activeSelf);
		gm.cleanUnusedResources();
		gm.LoadMenu("MainMenu");
		game.Run("wait 2.1");
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
		Assert.Contains("mainmenu/PlayButton", game.Screen);
	}

	[Fact]
	public void LoadGameBringsTheCameraBackAfterTheFirstBiteAndLetsTheDragonEatOtherwise()
	{
		var game = new GameRun(GameRun.Returning(("TotalAddCoine", 500)));
		game.Run("wait 1", "click play", "wait 10");
		Assert.Equal(GAME_STATE.SAVEME, GameStates.currentState);
		CenterPlayer player = CenterPlayer.SharedInstance;
		Assert.Equal(1, player.OnHitEat);
		Assert.True(CenterPlayer.isZoom);
		player.cam.transform.position = new Vector3(1, 2, 3);
		GameManager.SharedInstance.LoadGame();
		Assert.Equal(player.OriginalPos, player.cam.transform.position);
		Assert.Equal(2, player.OnHitEat);
		Assert.Equal(4f, player.dragonSpeed);
		Assert.True(DragonCollision.isDragon);
		GameManager.SharedInstance.LoadGame();
		Assert.Equal(GAME_STATE.SAVEME, GameStates.currentState);
	}
}
