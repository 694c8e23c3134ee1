/*
 * Exercises the workshop and the shop: spending coins and apples on power-ups, upgrades,
 * apple-for-coin trades and characters, falling back to the shop when a balance is short, buying
 * after a run, and store and rewarded-ad payments. Store purchases ask the static
 * StoreClient.Answer whether a product is paid. The paid-purchase test replaces it and restores an
 * always-false answer afterwards, so other tests see purchases fail.
 */
using Store;
using UnityEngine;
using Xunit;

public class ShopTests
{
	[Fact]
	public void WorkshopBuysPowerUpsUpgradesApplesForCoinsAndCharacters()
	{
		var game = new GameRun(GameRun.Returning(("TotalAddCoine", 800), ("TotalApple", 5)));
		// The rocket and the shield cost 50 each: 800 → 700.
		game.Run("wait 1", "click workshopbutton", "click rocketBuybutton", "click shieldBuybutton");
		Assert.Equal(1, game.Pref("RocketPow"));
		Assert.Equal(1, game.Pref("ShieldPow"));
		Assert.Contains("RocketBuyButton/powerupno1text: 1", game.Screen);
		Assert.Contains("workshopcointxt: 700", game.Screen);

		// The magnet upgrade costs 200 (700 → 500), and its label then shows level 1, 7 seconds
		// and the next price, 400.
		game.Run("click btnUpgrade", "click magBuybutton");
		Assert.Contains("MagnetButton/magTimervalue: Lv 1  7s  400", game.Screen);
		Assert.Equal(500, game.Pref("TotalAddCoine"));

		// Five apples trade for 100 coins: 500 → 600, with apples 5 → 0.
		game.Run("click btnMarket", "click btnfiveapple");
		Assert.Equal(600, game.Pref("TotalAddCoine"));
		Assert.Equal(0, game.Pref("TotalApple"));

		// The character costs 500: 600 → 100.
		game.Run("click BuyChar");
		Assert.Equal(1, game.Pref("Character"));
		Assert.Equal(100, game.Pref("TotalAddCoine"));
		Assert.Contains("txtbuycharacter: Archer", game.Screen);

		game.Run("click workshopback");
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
		Assert.Contains("mainmenu/coinetxt: 100", game.Screen);
	}

	[Fact]
	public void ShortOfCoinsOrApplesTheWorkshopOpensTheShop()
	{
		// Each entry is "tab|button". With 40 coins and 4 apples every price is out of reach, so
		// each press opens the shop and neither balance changes.
		foreach (string press in new[] { "btnSingleUse|rocketBuybutton", "btnUpgrade|timerBuybutton", "btnMarket|btnfiveapple", "btnSingleUse|BuyChar" }) {
			var game = new GameRun(GameRun.Returning(("TotalAddCoine", 40), ("TotalApple", 4)));
			string[] tab = press.Split('|');
			game.Run("wait 1", "click workshopbutton", "click " + tab[0], "click " + tab[1]);
			Assert.Equal(GAME_STATE.SHOP, GameStates.currentState);
			Assert.Equal(40, game.Pref("TotalAddCoine"));
			Assert.Equal(4, game.Pref("TotalApple"));
		}
	}

	[Fact]
	public void InGameWorkshopTakesThePriceFromTheRunsCoinsToo()
	{
		// Sixteen seconds play the run out without a new best. Buying from the game-over workshop
		// takes 50 from both the balance and the run's TotalCoin, and going to the menu does not
		// add the run's coins a second time.
		var game = new GameRun(GameRun.Returning(("TotalAddCoine", 100), ("TutorialStrip", 2), ("FinalHighScore", 1000)));
		game.Run("wait 1", "click play", "wait 16");
		Assert.Equal(GAME_STATE.GAMEDECISION, GameStates.currentState);
		int balance = game.Pref("TotalAddCoine");
		game.Run("click workshopbutton", "click rocketBuybutton");
		Assert.Equal(balance - 50, game.Pref("TotalAddCoine"));
		Assert.Equal(balance - 50, game.Pref("TotalCoin"));
		Assert.Contains("powerupno1textingame: 1", game.Screen);
		game.Run("click ingameworkshopback");
		Assert.Equal(GAME_STATE.GAMEDECISION, GameStates.currentState);
		game.Run("click mainmenu", "wait 1");
		Assert.Equal(balance - 50, game.Pref("TotalAddCoine"));
	}

	[Fact]
	public void UnpaidPurchaseShowsFailureAndOkOrBackReturnsToTheShop()
	{
		var game = new GameRun(GameRun.Returning(("TutorialStrip", 2)));
		// Under the default answer the store prints "not paid", the popup reports failure and no
		// apples are credited. Both ok and back close the popup and stay in the shop.
		string printed = game.Run("wait 1", "click shop", "click btnApple", "click appbtnlargepack");
		Assert.Contains("Store: com.quadarex.100apples not paid", printed);
		Assert.Contains("PurchasePopup(Clone)/PurchaseText: Purchase failed", game.Screen);
		Assert.Equal(0, game.Pref("TotalApple"));
		game.Run("click purchaseok");
		Assert.Equal(GAME_STATE.SHOP, GameStates.currentState);
		Assert.DoesNotContain("PurchasePopup", game.Screen);
		game.Run("click appbtnlargepack", "back");
		Assert.Equal(GAME_STATE.SHOP, GameStates.currentState);
		Assert.DoesNotContain("PurchasePopup", game.Screen);
		game.Run("click shopback");
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
	}

	[Fact]
	public void PaidPurchasesCreditEveryProduct()
	{
		var game = new GameRun(GameRun.Returning());
		// With every product paid, the three coin packs add up to 111000 coins, the five apple
		// products to 1700 apples, and the starter and double-up packs to 15 rockets and 15
		// shields.
		StoreClient.Answer = productId => true;
		try {
			game.Run("wait 1", "click shop", "click btnlargepack");
			Assert.Contains("PurchaseText: Purchase Successful", game.Screen);
			game.Run("click purchaseok", "click btnmegapack1", "click purchaseok", "click btnmegapack2", "click purchaseok");
			Assert.Equal(111000, game.Pref("TotalAddCoine"));
			game.Run("click btnApple", "click purchase", "click purchaseok", "click appbtnlargepack", "click purchaseok",
				"click appbtnmegapack1", "click purchaseok", "click appbtnmegapack2", "click purchaseok");
			Assert.Equal(1700, game.Pref("TotalApple"));
			game.Run("click shopback", "click workshopbutton", "click btnMarket", "click starterpackbtn", "click purchaseok", "click doubleuppackbtn");
			Assert.Equal(15, game.Pref("RocketPow"));
			Assert.Equal(15, game.Pref("ShieldPow"));
		} finally {
			// Runs even if an assertion fails, because Answer is static and later tests expect
			// purchases to fail.
			StoreClient.Answer = productId => false;
		}
	}

	[Fact]
	public void RewardedAdsPayApplesAndCoinsOnce()
	{
		var game = new GameRun(GameRun.Returning());
		// The menu's apple ad pays 2 apples; in the shop the coin ad pays 50 and the apple ad 1.
		string printed = game.Run("wait 1", "click Getapple");
		Assert.Contains("Ads: rewarded rewarded shown and watched to the end", printed);
		Assert.Equal(2, game.Pref("TotalApple"));
		Assert.Contains("mainmenu/appletxt: 2", game.Screen);
		game.Run("click pluscoins", "click btnCoin", "click btnWatchadd");
		Assert.Equal(50, game.Pref("TotalAddCoine"));
		Assert.Contains("shoptotalcointxt: 50", game.Screen);
		game.Run("click btnApple", "click appbtnWatchadd");
		Assert.Equal(3, game.Pref("TotalApple"));
		// Calling gotoRewardedAgain after a reward has been paid must not pay it again.
		GameManager.SharedInstance.gotoRewardedAgain();
		Assert.Equal(3, game.Pref("TotalApple"));
		Assert.Equal(50, game.Pref("TotalAddCoine"));
	}
}
