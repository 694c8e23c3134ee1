using UnityEngine;

/// <summary>
/// The container of the daily ranking rows.
/// </summary>
public class LeaderboardObj : MonoBehaviour
{
	public static LeaderboardObj SharedInstance;

	void Awake()
	{
		SharedInstance = this;
	}
}
