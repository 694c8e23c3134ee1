using UnityEngine;

/// <summary>
/// The tutorial's hints: shown in tutorial and how-to-play runs ("FirstTimeTutorial" other than 2).
/// Once the tutorial's strips are passed, a first-game tutorial run ends in the menu with
/// "FirstTimeGame" 1, and a stage-2 or how-to-play run pauses on the power-up hint until the
/// rocket or shield button clears it.
/// </summary>
public class TutorialScript : MonoBehaviour
{
	public static TutorialScript SharedInstance;
	public GameObject blackfadescreen3;
	public GameObject hints;
	public GameObject notifyPowerUp;
	public int tutorialStrips = 2;
	bool passed;

	void Awake()
	{
		SharedInstance = this;
		hints.transform.localScale = PlayerPrefs.GetInt ("FirstTimeTutorial") != 2 ? Vector3.one : Vector3.zero;
	}

	void Start()
	{
		HideNotifyPowerUp ();
		GamePlayEventManager.SharedInstance.HideIndicator ();
	}

	void Update()
	{
		if (passed || InstantiateStrip.strips_Count < tutorialStrips) {
			return;
		}
		passed = true;
		bool tutorial = PlayerPrefs.GetInt ("FirstTimeTutorial") == 0;
		if (tutorial && PlayerPrefs.GetInt ("FirstTimeGame") != 1) {
			PlayerPrefs.SetInt ("FirstTimeGame", 1);
			GameManager.SharedInstance.loadLevel ("MainMenu");
		} else if (tutorial || PlayerPrefs.GetInt ("Howtoplay") == 1) {
			if (tutorial) {
				PlayerPrefs.SetInt ("SecondTutorial", 3);
				InstantiateStrip.RetryCount = 3;
			} else {
				PlayerPrefs.SetInt ("Howtoplay", 2);
			}
			GameManager.SharedInstance.isGamePause = true;
			CurrentRunningScore.SharedInstance.StopScore ();
			notifyPowerUp.SetActive (true);
			GamePlayEventManager.SharedInstance.indicator.SetActive (true);
		}
	}

	public void HideNotifyPowerUp()
	{
		notifyPowerUp.SetActive (false);
	}
}
