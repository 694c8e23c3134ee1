using UnityEngine;

/// <summary>
/// The player's movement flags.
/// </summary>
public class PlayerController : MonoBehaviour
{
	public static PlayerController SharedInstance;
	public bool isDown;
	public bool playerIdle = true;

	void Awake()
	{
		SharedInstance = this;
	}
}
