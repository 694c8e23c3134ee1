/*
 * Upgrade levels live in PlayerPrefs under the upgrade name plus "Level", 0 when unset. Buy checks
 * the cap and the saved coin total, charges through GameManager, raises the level and refreshes
 * every workshop label through UpdateText; with too few coins it switches to the shop state and
 * changes nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The workshop's upgrades: coin magnet, shield and timer slower, each up to level 5. A level adds
/// two seconds to the power-up's duration and the next one costs 200 coins times its number.
/// </summary>
public class WorkShopScript : MonoBehaviour
{
	public static WorkShopScript SharedInstance;
	public const int MaxLevel = 5;

	void Awake()
	{
		SharedInstance = this;
	}

	public static int Duration(string upgrade)
	{
		// Level 0 gives 5 seconds and level 5 gives 15.
		return 5 + 2 * PlayerPrefs.GetInt (upgrade + "Level");
	}

	public void UpdateText()
	{
		GameManager gm = GameManager.SharedInstance;
		DisplayLanguage.Set (gm.magTimervalue, Describe ("Magnet"));
		DisplayLanguage.Set (gm.shieldTimervalue, Describe ("Shield"));
		// The timer-slower row reads the "Time" level, the one BuyTime raises.
		DisplayLanguage.Set (gm.rocketTimervalue, Describe ("Time"));
		DisplayLanguage.Set (gm.powerupno1text, "" + PlayerPrefs.GetInt ("RocketPow"));
		DisplayLanguage.Set (gm.powerupno2text, "" + PlayerPrefs.GetInt ("ShieldPow"));
		DisplayLanguage.Set (gm.powerupcoin1text, "50");
		DisplayLanguage.Set (gm.powerupcoin2text, "50");
		DisplayLanguage.Set (gm.workshopcointxt, "" + gm.totalcoins);
	}

	string Describe(string upgrade)
	{
		int level = PlayerPrefs.GetInt (upgrade + "Level");
		return "Lv " + level + "  " + Duration (upgrade) + "s  " + (level < MaxLevel ? "" + Price (level) : "MAX");
	}

	static int Price(int level)
	{
		// Cost of going up from this level: from 0 it is 200, from 4 it is 1000.
		return 200 * (level + 1);
	}

	public void BuyMagnet()
	{
		Buy ("Magnet");
	}

	public void BuyShield()
	{
		Buy ("Shield");
	}

	public void BuyTime()
	{
		Buy ("Time");
	}

	void Buy(string upgrade)
	{
		GameManager gm = GameManager.SharedInstance;
		int level = PlayerPrefs.GetInt (upgrade + "Level");
		if (level >= MaxLevel) {
			return;
		}
		if (PlayersPrefData.GetInt (PlayersPrefData.totalcoins, 0) < Price (level)) {
			GameStates.SetCurrent_State_TO (GAME_STATE.SHOP);
			return;
		}
		gm.updateCoins (-Price (level));
		if (SceneManager.GetActiveScene ().name == "InGame") {
			// In the InGame scene a second coin key is lowered by the same price too.
			PlayerPrefs.SetInt ("TotalCoin", PlayerPrefs.GetInt ("TotalCoin") - Price (level));
		}
		PlayerPrefs.SetInt (upgrade + "Level", level + 1);
		UpdateText ();
	}
}
