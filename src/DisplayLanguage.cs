/*
 * Copies the current language's strings from ParseJSON.instance into GameManager's Text fields.
 * DisplayAllTexts reads both singletons when it is called, so both must exist by then. Calling it
 * again after a language loads rewrites every bound label.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Writes the current language's strings into every bound GameManager label that shows one.
/// </summary>
public class DisplayLanguage : MonoBehaviour
{
	public static DisplayLanguage SharedInstance;

	void Awake()
	{
		SharedInstance = this;
	}

	public void DisplayAllTexts()
	{
		GameManager gm = GameManager.SharedInstance;
		ParseJSON p = ParseJSON.instance;
		// Several labels share one string (Workshop, Language, OK, Watchad and the pack names on
		// both the coin and apple rows), so a new label for an existing string needs only one more
		// Set line.
		Set (gm.btnworktxt, p.Workshop);
		Set (gm.workshoptext, p.Workshop);
		Set (gm.txtsingleuse, p.SingleUse);
		Set (gm.txtupgrade, p.Upgrade);
		Set (gm.txtmarket, p.Market);
		Set (gm.rockettxt, p.Rocket);
		Set (gm.rocketdiscription, p.RocketDisc);
		Set (gm.mainshieldtxt, p.Shield);
		Set (gm.shilddiscription, p.ShieldDisc);
		Set (gm.upgradeshieldtxt, p.Shield);
		Set (gm.magnettext, p.CoinMagnet);
		Set (gm.timertxt, p.TimerSlower);
		Set (gm.txtbuycoinfirst, p.BuyCoinsfirst);
		Set (gm.txtbuycoinsec, p.BuyCoinssec);
		Set (gm.txtbuycointhird, p.BuyCoinsthird);
		Set (gm.txtstarterpack, p.StaterPack);
		Set (gm.txtdoubleup, p.DoublePack);
		Set (gm.txtshop, p.Shop);
		Set (gm.txtpopcoin, p.Coin);
		Set (gm.txtpopapple, p.Apples);
		Set (gm.txtwatchad, p.Watchad);
		Set (gm.textlargepackadd, p.LargePack);
		Set (gm.textmegapackadd, p.MegaPack);
		Set (gm.textmega2packadd, p.UltraPack);
		Set (gm.appletextwatchadd, p.Watchad);
		Set (gm.appletextlargepackadd, p.LargePack);
		Set (gm.appletextmegapackadd, p.MegaPack);
		Set (gm.appletextmega2packadd, p.UltraPack);
		Set (gm.leaderboardtxt, p.LeaderBoard);
		Set (gm.txtdaily, p.InDaily);
		Set (gm.txtweekly, p.InWeekly);
		Set (gm.txtmonthly, p.InMonthly);
		Set (gm.txtlanguage, p.Language);
		Set (gm.txtlanguagesetting, p.Language);
		Set (gm.txtok, p.OK);
		Set (gm.txtoks, p.OK);
		Set (gm.exitmsg, p.Exit);
		Set (gm.exityes, p.YES);
		Set (gm.txtno, p.NO);
		Set (gm.missionhedtext, p.MissionScore);
		Set (gm.highscoretxt, p.OverHighScore);
		Set (gm.buyText1, p.Buy);
	}

	/// <summary>Writes a label that is bound now; an unbound one (null) is skipped.</summary>
	public static void Set(Text label, string value)
	{
		if (label != null) {
			label.text = value;
		}
	}
}
