using UnityEngine;
using UnityEngine.UI;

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
		foreach (Text label in new[] { gm.overtotalcointxt, gm.ingameshopcointxt, gm.ingameworkshopcointxt, gm.totalcoinRocketBuy }) {
			if (label != null) {
				label.text = "" + gm.totalcoins;
			}
		}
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
		ShowCoin ();
		if (GameManager.SharedInstance.totalcoins < EventManage.PowerUpPrice) {
			GameStates.SetCurrent_State_TO (GAME_STATE.SHOP);
			return false;
		}
		GameManager.SharedInstance.updateCoins (-EventManage.PowerUpPrice);
		PlayerPrefs.SetInt ("TotalCoin", PlayerPrefs.GetInt ("TotalCoin") - EventManage.PowerUpPrice);
		ShowCoin ();
		return true;
	}

	void ShowPowers()
	{
		GameManager gm = GameManager.SharedInstance;
		foreach (Text label in new[] { gm.powerupno1textingame, gm.powerupno1textingame1 }) {
			if (label != null) {
				label.text = "" + PlayerPrefs.GetInt ("RocketPow");
			}
		}
		foreach (Text label in new[] { gm.powerupno2textingame, gm.powerupno2textingame1 }) {
			if (label != null) {
				label.text = "" + PlayerPrefs.GetInt ("ShieldPow");
			}
		}
		GamePlayEventManager.SharedInstance.checkPowers ();
	}
}
