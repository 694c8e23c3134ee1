/*
 * Pops in a state's screen: Itween finds the screen through GameManager's screen fields and sets
 * it to 0.8, then Update grows it toward 1 each frame. The tween is dropped as soon as
 * GameStates.currentState no longer matches the name it was started with.
 */
using UnityEngine;

/// <summary>
/// Pops in the screen that a state shows: it grows from 0.8 to full size over a quarter second.
/// A repeated call for the screen already shown does not restart it.
/// </summary>
public class AnimationManager : MonoBehaviour
{
	public static AnimationManager SharedInstance;
	public float duration = 0.25f;
	/// <summary>
	/// Compared with GameStates.currentState.ToString(), so a name passed to Itween must be spelled
	/// like a GAME_STATE member, or Update cancels the tween on the next frame.
	/// </summary>
	string tweenState;
	GameObject tweenScreen;
	float tweenTime;

	void Awake()
	{
		SharedInstance = this;
	}

	public void Itween(string stateName)
	{
		if (stateName == tweenState) {
			return;
		}
		tweenState = stateName;
		tweenScreen = ScreenOf (stateName);
		// Starting from zero at 0.8 straight away keeps the screen from showing one frame at full
		// size.
		tweenTime = 0;
		Scale (0.8f);
	}

	void Update()
	{
		if (tweenState != GameStates.currentState.ToString ()) {
			// Clearing the name here lets a later Itween for the same state run again instead of
			// being ignored by the check in Itween.
			tweenState = null;
			tweenScreen = null;
		}
		if (tweenScreen != null && tweenTime < duration) {
			tweenTime += Time.deltaTime;
			// With duration 0.25 and tweenTime 0.125, the scale is 0.8 + 0.2 * 0.5 = 0.9; Min
			// stops an overshooting frame at 1.
			Scale (Mathf.Min (1f, 0.8f + 0.2f * tweenTime / duration));
		}
	}

	void Scale(float s)
	{
		// A screen at scale zero counts as hidden and stays hidden; the tween never shows it.
		if (tweenScreen != null && tweenScreen.transform.localScale != Vector3.zero) {
			tweenScreen.transform.localScale = new Vector3 (s, s, s);
		}
	}

	static GameObject ScreenOf(string stateName)
	{
		GameManager gm = GameManager.SharedInstance;
		switch (stateName) {
		case "MAIN_MENU": return gm.MenuScreen;
		case "SETTINGS": return gm.SettingScreen;
		case "LANGUAGE": return gm.LanguageScreen;
		case "ABOUT_US": return gm.CreditScreen;
		case "SHOP": return gm.ShopScreen;
		case "WORKSHOP": return gm.WorkShopScreen;
		case "MISSION": return gm.MissionScreen;
		case "LEADERBOARD": return gm.LeaderBoardScreen;
		case "EXIT": return gm.ExitScreen;
		case "RATEUS": return gm.RateScreen;
		case "MINIEXIT": return gm.MiniexitScreen;
		case "REWARD": return gm.RewardScreen;
		case "HELP": return gm.HelpScreen;
		case "PAUSEMENU": return gm.PauseScreen;
		case "BUYSHIELDROCKETINGAME": return gm.BuyShiledRocket;
		case "SAVEME": return gm.SaveMeScreen;
		case "GAMEDECISION": return gm.GameOverScreen;
		case "ENDMISSION": return gm.OverMissionScreen;
		case "HIGHESTSCORE": return gm.HighestScoreScreen;
		case "INAPPPOPUP": return gm.PurchasePopups;
		}
		// Unknown names give null, and Scale then does nothing.
		return null;
	}
}
