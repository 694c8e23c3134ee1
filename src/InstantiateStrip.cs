using UnityEngine;

/// <summary>
/// Lays the strips of the climb: while the chase runs, a strip is passed every stripTime seconds
/// (an obstacle avoided), and every ten strips the difficulty rises.
/// </summary>
public class InstantiateStrip : MonoBehaviour
{
	public static InstantiateStrip SharedInstance;
	public static int RetryCount;
	public static int strips_Count;
	public static int count;
	public int difficulty = 1;
	public int Tutorialdifficulty = 1;
	public float stripTime = 2f;
	float climb;

	void Awake()
	{
		SharedInstance = this;
		strips_Count = 0;
		count = 0;
		// 1 during the first tutorial strip, 3 in the second tutorial stage: "replay" restarts them.
		if (PlayerPrefs.GetInt ("FirstTimeTutorial") == 0) {
			RetryCount = 1;
		} else if (PlayerPrefs.GetInt ("SecondTutorial") == 3) {
			RetryCount = 3;
		} else {
			RetryCount = 0;
		}
	}

	void Start()
	{
		SpeedManager.SharedInstance.StripSpeed ();
		IngameLocal ();
	}

	void Update()
	{
		if (!DragonCollision.isDragon || GameManager.SharedInstance.isGamePause || CenterPlayer.isOut) {
			return;
		}
		climb += Time.deltaTime;
		if (climb >= stripTime) {
			climb -= stripTime;
			strips_Count++;
			count++;
			GooglePlayIntegration gp = GooglePlayIntegration.SharedInstance;
			gp.AvoidObstacleIncreament (gp.avoidObstacles + 1);
			if (count >= 10) {
				count = 0;
				difficulty++;
				SpeedManager.SharedInstance.StripSpeed ();
			}
		}
	}

	public void IngameLocal()
	{
		GameManager gm = GameManager.SharedInstance;
		if (gm.txtpressboththumbtoescapedragon != null) {
			gm.TutorialOneLocalization ();
		}
		if (gm.txtclickrocket != null) {
			gm.TutorialPowOneLocalization ();
		}
		gm.TutorialPowTowLocalization ();
		DisplayLanguage.SharedInstance.DisplayAllTexts ();
	}
}
