using UnityEngine;

/// <summary>
/// The container of the all-time ranking rows.
/// </summary>
public class LeaderboardObj2 : MonoBehaviour
{
	public static LeaderboardObj2 SharedInstance;

	void Awake()
	{
		SharedInstance = this;
	}
}
