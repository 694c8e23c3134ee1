using UnityEngine;

/// <summary>
/// The dragon that chases the player from below. While the chase runs (isDragon, moveDragon 1) and
/// the game is not paused, it climbs toward the player at CenterPlayer.dragonSpeed. For
/// dragonRunningDown seconds after a revive it holds back. Reaching the player with its collider
/// on, it eats him, unless a shield throws it back.
/// </summary>
public class DragonCollision : MonoBehaviour
{
	public static DragonCollision SharedInstance;
	public static GameObject DragonEnemy;
	public static int moveDragon;
	public static bool isDragon;
	public static int dragonRunningDown;
	public GameObject objDragon;
	public float startY = -22.5f;
	public float shieldPushBack = 10f;
	float holdTime;

	void Awake()
	{
		SharedInstance = this;
		DragonEnemy = objDragon;
		isDragon = false;
		moveDragon = 0;
		dragonRunningDown = 0;
		ResetTutorial ();
	}

	public void DragonPlay()
	{
		isDragon = true;
		moveDragon = 1;
	}

	public void ResetTutorial()
	{
		DragonEnemy.transform.position = new Vector3 (0f, startY, 0f);
		objDragon.GetComponent<BoxCollider2D> ().enabled = true;
	}

	void Update()
	{
		if (!isDragon || moveDragon != 1 || GameManager.SharedInstance.isGamePause || CenterPlayer.isOut) {
			return;
		}
		if (dragonRunningDown > 0) {
			holdTime += Time.deltaTime;
			if (holdTime >= dragonRunningDown) {
				holdTime = 0;
				dragonRunningDown = 0;
			}
			return;
		}
		Vector3 position = DragonEnemy.transform.position;
		float playerY = CenterPlayer.SharedInstance.transform.position.y;
		position.y += CenterPlayer.SharedInstance.dragonSpeed * Time.deltaTime;
		BoxCollider2D body = objDragon.GetComponent<BoxCollider2D> ();
		if (position.y >= playerY && body.enabled) {
			if (PlayerColiderScript.SharedInstance.shieldTime > 0) {
				position.y = playerY - shieldPushBack;
			} else {
				position.y = playerY;
				body.enabled = false;
				DragonEnemy.transform.position = position;
				CenterPlayer.SharedInstance.EatDragon ();
				return;
			}
		}
		DragonEnemy.transform.position = position;
	}
}
