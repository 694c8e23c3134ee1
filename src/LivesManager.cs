using UnityEngine;

/// <summary>
/// The stored lives ("Lives", 5 when none is saved yet).
/// </summary>
public class LivesManager : MonoBehaviour
{
	public static LivesManager instance;
	public int maxLives = 5;

	void Awake()
	{
		instance = this;
	}

	public void looseOneLife()
	{
		int lives = PlayerPrefs.GetInt ("Lives", maxLives);
		if (lives > 0) {
			PlayerPrefs.SetInt ("Lives", lives - 1);
		}
	}
}
