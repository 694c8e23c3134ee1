using Analytics;
using UnityEngine;

/// <summary>
/// Sends the game's events to the analytics service.
/// </summary>
public class FlurryIntegration : MonoBehaviour
{
	public static FlurryIntegration SharedInstance;

	void Awake()
	{
		SharedInstance = this;
	}

	public void LogEventsFlurry(string eventName)
	{
		AnalyticsClient.LogEvent (eventName);
	}
}
