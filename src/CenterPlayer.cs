using UnityEngine;

/// <summary>
/// The player at the centre of the climb. A run starts with "CurrentScore" 0 and the run's coins
/// ("TotalCoin") equal to the balance; the run's score and coins are banked from here.
/// </summary>
public class CenterPlayer : MonoBehaviour
{
	public static CenterPlayer SharedInstance;
	public static bool isOut;
	public static bool isZoom;
	public static bool isPlayerOut;
	public int OnHitEat;
	public int isMove;
	public GameObject cam;
	public Vector3 OriginalPos;
	public float dragonSpeed;

	void Awake()
	{
		SharedInstance = this;
		isOut = false;
		isPlayerOut = false;
		PlayerPrefs.SetInt ("CurrentScore", 0);
		PlayerPrefs.SetInt ("TotalCoin", PlayersPrefData.GetInt (PlayersPrefData.totalcoins, 0));
		OriginalPos = cam.transform.position;
	}

	/// <summary>The dragon has the player: the camera closes in and the run stops for the save-me offer.</summary>
	public void EatDragon()
	{
		isOut = true;
		isPlayerOut = true;
		isZoom = true;
		isMove = 0;
		OnHitEat = 1;
		cam.transform.position = transform.position;
		CurrentRunningScore.SharedInstance.StopScore ();
		// Tutorial runs ("FirstTimeTutorial" other than 2) offer a retry instead of a paid revive.
		if (PlayerPrefs.GetInt ("FirstTimeTutorial") != 2) {
			GameManager.SharedInstance.isGamePause = true;
			GameManager.SharedInstance.RetryScreen.transform.localScale = Vector3.one;
		} else {
			GameStates.SetCurrent_State_TO (GAME_STATE.SAVEME);
		}
	}

	public void OnRetryStart()
	{
		isOut = false;
		isPlayerOut = false;
		isZoom = false;
		isMove = 1;
		cam.transform.position = OriginalPos;
	}

	public void OnMenuAddScore()
	{
		int score = PlayerPrefs.GetInt ("CurrentScore");
		if (score > PlayerPrefs.GetInt ("FinalHighScore")) {
			PlayerPrefs.SetInt ("FinalHighScore", score);
		}
		GooglePlayIntegration.SharedInstance.ScoreIncreament (score);
	}

	/// <summary>Banks what the run's coins gained over the balance; the run's coins then equal the balance.</summary>
	public void CalCoin()
	{
		int gained = PlayerPrefs.GetInt ("TotalCoin") - PlayersPrefData.GetInt (PlayersPrefData.totalcoins, 0);
		if (gained > 0) {
			GameManager.SharedInstance.updateCoins (gained);
			GooglePlayIntegration.SharedInstance.CoinIncreament (gained);
		}
		PlayerPrefs.SetInt ("TotalCoin", PlayersPrefData.GetInt (PlayersPrefData.totalcoins, 0));
	}
}
