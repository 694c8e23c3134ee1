using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the story's reward round: on load it enters STORY (the first visit is the mini tutorial);
/// when every symbol is caught the reward is paid in coins and REWARD shows it.
/// </summary>
public class MovingScript : MonoBehaviour
{
	public static MovingScript SharedInstance;
	public bool isClick;
	public CollisionSymbol[] symbols;
	public Text rewardText;
	int reward;
	int caught;

	void Awake()
	{
		SharedInstance = this;
		CollisionSymbol.ismove = false;
	}

	void Start()
	{
		// The first visit ("MiniTutorial" 0 from the reward button) plays the mini tutorial.
		if (PlayerPrefs.GetInt ("MiniTutorial") == 0) {
			PlayerPrefs.SetInt ("MiniTutorial", 1);
		}
		GameManager.SharedInstance.isGamePause = false;
		GameStates.SetCurrent_State_TO (GAME_STATE.STORY);
	}

	public void Catch(int value)
	{
		reward += value;
		caught++;
		if (caught == symbols.Length) {
			CollisionSymbol.ismove = false;
			GameManager.SharedInstance.updateCoins (reward);
			rewardText.text = "+" + reward;
			GameStates.SetCurrent_State_TO (GAME_STATE.REWARD);
		}
	}
}
