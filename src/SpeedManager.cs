using UnityEngine;

/// <summary>
/// Sets the dragon's speed for the difficulty: the tutorial's in tutorial runs, the run's otherwise.
/// </summary>
public class SpeedManager : MonoBehaviour
{
	public static SpeedManager SharedInstance;
	public float baseSpeed = 3f;

	void Awake()
	{
		SharedInstance = this;
	}

	public void StripSpeed()
	{
		InstantiateStrip strip = InstantiateStrip.SharedInstance;
		int level = PlayerPrefs.GetInt ("FirstTimeTutorial") != 2 ? strip.Tutorialdifficulty : strip.difficulty;
		CenterPlayer.SharedInstance.dragonSpeed = baseSpeed + level;
	}
}
