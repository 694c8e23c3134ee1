using UnityEngine;

/// <summary>
/// The player's shield: one "ShieldPow" keeps the dragon off for the shield's upgraded duration.
/// </summary>
public class PlayerColiderScript : MonoBehaviour
{
	public static PlayerColiderScript SharedInstance;
	public static int ForTuto;
	public float shieldTime;

	void Awake()
	{
		SharedInstance = this;
	}

	void Update()
	{
		if (shieldTime > 0 && !GameManager.SharedInstance.isGamePause) {
			shieldTime -= Time.deltaTime;
		}
	}

	public void UseShield()
	{
		if (PlayerPrefs.GetInt ("ShieldPow") > 0) {
			GameManager.SharedInstance.UpdateShield (-1);
			GooglePlayIntegration gp = GooglePlayIntegration.SharedInstance;
			gp.ShieldIncreament (gp.collectShield + 1);
		}
		shieldTime = WorkShopScript.Duration ("Shield");
		GamePlayEventManager.SharedInstance.checkPowers ();
	}
}
