using UnityEngine;

/// <summary>
/// The run's score: while started and not paused it grows with the climb, is kept in
/// "CurrentScore" and shown in scorenumtext. Every pointsPerCoin points add a coin to the run's
/// coins ("TotalCoin").
/// </summary>
public class CurrentRunningScore : MonoBehaviour
{
	public static CurrentRunningScore SharedInstance;
	public float pointsPerSecond = 10f;
	public int pointsPerCoin = 10;
	bool running;
	float score;

	void Awake()
	{
		SharedInstance = this;
	}

	public void StartScore()
	{
		score = PlayerPrefs.GetInt ("CurrentScore");
		running = true;
	}

	public void StopScore()
	{
		running = false;
	}

	void Update()
	{
		if (!running || GameManager.SharedInstance.isGamePause || CenterPlayer.isOut) {
			return;
		}
		int before = (int)score;
		score += pointsPerSecond * Time.deltaTime;
		int now = (int)score;
		PlayerPrefs.SetInt ("CurrentScore", now);
		if (now / pointsPerCoin > before / pointsPerCoin) {
			PlayerPrefs.SetInt ("TotalCoin", PlayerPrefs.GetInt ("TotalCoin") + 1);
		}
		if (GameManager.SharedInstance.scorenumtext != null) {
			GameManager.SharedInstance.scorenumtext.text = "" + now;
		}
	}
}
