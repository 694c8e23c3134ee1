/*
 * Fills the public string fields from a JSON text asset named by the saved language number (0 when
 * never saved), first in Awake; calling ParseJSONData again after changing lag_count switches
 * language.
 */
using UnityEngine;

/// <summary>
/// Holds the strings of the current language, read from Resources/LANGUAGES/&lt;lag_count&gt;.json.
/// </summary>
public class ParseJSON : MonoBehaviour
{
	public static ParseJSON instance;
	public int lag_count;

	public string Shield, ShieldDisc, Rocket, RocketDisc, Buy, Workshop, SingleUse, Upgrade, CoinMagnet,
		TimerSlower, Market, BuyCoinsfirst, BuyCoinssec, BuyCoinsthird, StaterPack, DoublePack, Shop, Coin,
		Apples, Watchad, LargePack, MegaPack, UltraPack, Saveme, MissionScore, OverHighScore, PauseScore,
		Pause, Language, OK, ratehead, ratedisc, later, ratenow, Exit, YES, NO, minidisc, Score, LeaderBoard,
		InWeekly, InDaily, InMonthly, Menu, PressBothThumbToescapetheDragon, PressRightThumbToGoLeft,
		PressLeftThumbToGoRight, PlayAndEscape, PressBothThumbHelpsyoutoGoHigh,
		ClickonRocketButtontoprotectplayer, ClickonShieldButtontoprotectplayer;

	void Awake()
	{
		instance = this;
		lag_count = PlayerPrefs.GetInt ("LanguageNumber");
		ParseJSONData ();
	}

	public void ParseJSONData()
	{
		TextAsset data = Resources.Load<TextAsset> ("LANGUAGES/" + lag_count);
		// Members missing from the file leave their field unchanged, so after a switch those
		// fields keep the previous language's text.
		JsonUtility.FromJsonOverwrite (data.text, this);
	}
}
