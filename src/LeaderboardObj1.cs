using UnityEngine;

/// <summary>
/// The container of the weekly ranking rows.
/// </summary>
public class LeaderboardObj1 : MonoBehaviour
{
	public static LeaderboardObj1 SharedInstance;

	void Awake()
	{
		SharedInstance = this;
	}
}
