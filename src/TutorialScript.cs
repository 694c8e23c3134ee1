using UnityEngine;

/// <summary>
/// The tutorial's hints: shown in tutorial and how-to-play runs ("FirstTimeTutorial" other than 2).
/// </summary>
public class TutorialScript : MonoBehaviour
{
	public static TutorialScript SharedInstance;
	public GameObject blackfadescreen3;
	public GameObject hints;
	public GameObject notifyPowerUp;

	void Awake()
	{
		SharedInstance = this;
		hints.transform.localScale = PlayerPrefs.GetInt ("FirstTimeTutorial") != 2 ? Vector3.one : Vector3.zero;
	}

	public void HideNotifyPowerUp()
	{
		notifyPowerUp.SetActive (false);
	}
}
