using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The run's own part: the power-up buttons and their counts, the start tree, and the paid revives.
/// </summary>
public class GamePlayEventManager : MonoBehaviour
{
	public static GamePlayEventManager SharedInstance;
	public Animator animRocket;
	public Animator animShield;
	public Animator animScore;
	public Animator animTree;
	public Text rocketCount;
	public Text shieldCount;
	public GameObject indicator;

	void Awake()
	{
		SharedInstance = this;
	}

	void Start()
	{
		checkPowers ();
		// A tutorial restart ("retry", "replay") comes back with the tree already open.
		if (GameManager.SharedInstance.istree) {
			OpenTree ();
		}
	}

	public void checkPowers()
	{
		rocketCount.text = "" + PlayerPrefs.GetInt ("RocketPow");
		shieldCount.text = "" + PlayerPrefs.GetInt ("ShieldPow");
	}

	public void HideIndicator()
	{
		indicator.SetActive (false);
	}

	public void ShowPowerUpbtn()
	{
		animRocket.SetInteger ("comepowerbtn", 2);
		animShield.SetInteger ("comepowerbtn", 2);
		animScore.SetInteger ("showscore", 1);
		checkPowers ();
	}

	public void OpenTree()
	{
		animTree.SetBool ("open", true);
		DragonCollision.SharedInstance.DragonPlay ();
	}

	public void RetryStartgame()
	{
		SaveCooldown.collingdown = false;
		DragonCollision.isDragon = false;
		DragonCollision.moveDragon = 0;
	}

	public void RetryCoins()
	{
		int price = GameConstant.RetryCoin;
		PlayerPrefs.SetInt ("TotalCoin", PlayerPrefs.GetInt ("TotalCoin") - price);
		GameManager.SharedInstance.updateCoins (-price);
		GameConstant.RetryCoin = price * 2;
		Revived ();
	}

	public void RetryApple()
	{
		GameManager.SharedInstance.UpdateApples (-GameConstant.RetryApple);
		GameConstant.RetryApple = GameConstant.RetryApple * 2;
		Revived ();
	}

	void Revived()
	{
		GooglePlayIntegration gp = GooglePlayIntegration.SharedInstance;
		gp.SaveMeCountIncreament (gp.savemecount + 1);
		GameManager.SharedInstance.isGamePause = false;
		CurrentRunningScore.SharedInstance.StartScore ();
		checkPowers ();
	}

	/// <summary>Leaving the game over: the next run's screens show their coins from the run again.</summary>
	public void Game_Over_Characterselect()
	{
		PlayerPrefs.SetInt ("OverShowScore", 0);
		PlayerPrefs.SetInt ("InWorkShowScore", 0);
		PlayerPrefs.SetInt ("InShopShowScore", 0);
	}
}
