/*
 * Sells power-ups during a run. ShowCoin reloads the stored balance into GameManager.totalcoins
 * and the run's coin labels. Pay checks that balance against EventManage.PowerUpPrice, and a
 * successful buy adds one rocket or shield and then refreshes the counts.
 */
using UnityEngine;

/// <summary>
/// The run's twin of EventManage: coins shown in game, and power-ups bought there, whose price is
/// taken from the balance and from the run's coins ("TotalCoin").
/// </summary>
public class GameOverEvent : MonoBehaviour
{
	public static GameOverEvent SharedInstance;

	void Awake()
	{
		SharedInstance = this;
	}

	public void ShowCoin()
	{
		GameManager gm = GameManager.SharedInstance;
		gm.totalcoins = PlayersPrefData.GetInt (PlayersPrefData.totalcoins, 0);
		DisplayLanguage.Set (gm.overtotalcointxt, "" + gm.totalcoins);
		DisplayLanguage.Set (gm.ingameshopcointxt, "" + gm.totalcoins);
		DisplayLanguage.Set (gm.ingameworkshopcointxt, "" + gm.totalcoins);
		DisplayLanguage.Set (gm.totalcoinRocketBuy, "" + gm.totalcoins);
	}

	public void Pow1Up()
	{
		if (Pay ()) {
			GameManager.SharedInstance.UpdateRocket (1);
			ShowPowers ();
		}
	}

	public void Pow2Up()
	{
		if (Pay ()) {
			GameManager.SharedInstance.UpdateShield (1);
			ShowPowers ();
		}
	}

	bool Pay()
	{
		// Reloading first means the check uses the stored balance, not a stale totalcoins.
		ShowCoin ();
		if (GameManager.SharedInstance.totalcoins < EventManage.PowerUpPrice) {
			GameStates.SetCurrent_State_TO (GAME_STATE.SHOP);
			return false;
		}
		GameManager.SharedInstance.updateCoins (-EventManage.PowerUpPrice);
		// Taking the price from the run's coins as well keeps TotalCoin minus the balance, which
		// CalCoin banks, unchanged: with 130 and 100 the gain is 30, and after a buy it is 80 and
		// 50, still 30.
		PlayerPrefs.SetInt ("TotalCoin", PlayerPrefs.GetInt ("TotalCoin") - EventManage.PowerUpPrice);
		ShowCoin ();
		return true;
	}

	void ShowPowers()
	{
		GameManager gm = GameManager.SharedInstance;
		DisplayLanguage.Set (gm.powerupno1textingame, "" + PlayerPrefs.GetInt ("RocketPow"));
		DisplayLanguage.Set (gm.powerupno1textingame1, "" + PlayerPrefs.GetInt ("RocketPow"));
		DisplayLanguage.Set (gm.powerupno2textingame, "" + PlayerPrefs.GetInt ("ShieldPow"));
		DisplayLanguage.Set (gm.powerupno2textingame1, "" + PlayerPrefs.GetInt ("ShieldPow"));
		// This also updates GamePlayEventManager's own power-up count labels.
		GamePlayEventManager.SharedInstance.checkPowers ();
	}
}
