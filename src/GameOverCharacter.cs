using UnityEngine;

/// <summary>
/// Shows the character last bought ("Character"): child i is character i.
/// </summary>
public class GameOverCharacter : MonoBehaviour
{
	public static GameOverCharacter SharedInstance;

	void Awake()
	{
		SharedInstance = this;
	}

	public void ShowChar()
	{
		int bought = PlayerPrefs.GetInt ("Character");
		for (int i = 0; i < transform.childCount; i++) {
			transform.GetChild (i).gameObject.SetActive (i == bought);
		}
	}
}
