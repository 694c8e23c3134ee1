using UnityEngine;

/// <summary>
/// The player's rocket: a shot spends one "RocketPow" and throws the dragon back.
/// </summary>
public class PlayerAnimController : MonoBehaviour
{
	public static PlayerAnimController SharedInstance;
	public bool isShooting;
	public float pushBack = 10f;

	void Awake()
	{
		SharedInstance = this;
	}

	public void CupidFire()
	{
		if (PlayerPrefs.GetInt ("RocketPow") > 0) {
			GameManager.SharedInstance.UpdateRocket (-1);
			GooglePlayIntegration gp = GooglePlayIntegration.SharedInstance;
			gp.RocketIncreament (gp.useRocket + 1);
		}
		Vector3 position = DragonCollision.DragonEnemy.transform.position;
		position.y -= pushBack;
		DragonCollision.DragonEnemy.transform.position = position;
		isShooting = false;
		GamePlayEventManager.SharedInstance.checkPowers ();
	}
}
