using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The save-me countdown: t runs down from 5 while image fills. At 0 the run ends: its score and
/// coins are banked, then the high-score screen shows on a new best, the end-mission screen when the
/// run completed a mission not done before, the game over otherwise.
/// </summary>
public class SaveCooldown : MonoBehaviour
{
	public static SaveCooldown SharedInstance;
	public static bool collingdown;
	public static float t;
	public Image image;
	public Text txtCointry;
	public Text txtAppleRetry;
	public float cooldown = 5f;
	Text countdown;

	void Awake()
	{
		SharedInstance = this;
	}

	void Update()
	{
		if (!collingdown) {
			return;
		}
		t -= Time.deltaTime;
		image.fillAmount = 1f - t / cooldown;
		countdown.text = "" + Mathf.Ceil (Mathf.Max (t, 0f));
		if (t <= 0) {
			collingdown = false;
			bool best = PlayerPrefs.GetInt ("CurrentScore") > PlayerPrefs.GetInt ("FinalHighScore");
			bool mission = MissionAll.SharedInstance.newMissionComplete ();
			CenterPlayer.SharedInstance.OnMenuAddScore ();
			CenterPlayer.SharedInstance.CalCoin ();
			GameStates.SetCurrent_State_TO (best ? GAME_STATE.HIGHESTSCORE : mission ? GAME_STATE.ENDMISSION : GAME_STATE.GAMEDECISION);
		}
	}
}
