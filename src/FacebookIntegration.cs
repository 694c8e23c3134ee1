/*
 * Each public action goes through WhenLoggedIn. It runs at once for a user who is already logged
 * in, or after a read-permission login, and it is dropped when that login does not succeed.
 */
using System;
using Facebook.Unity;
using UnityEngine;

/// <summary>
/// Invites friends and shares the best score on Facebook, logging in first when needed.
/// </summary>
public class FacebookIntegration : MonoBehaviour
{
	public static FacebookIntegration SharedInstance;
	public string shareAddress = "https://play.google.com/store/apps/details?id=com.quadarex.up";

	void Awake()
	{
		SharedInstance = this;
		FB.Init (null);
	}

	public void sendAppRequests()
	{
		WhenLoggedIn (() => FB.AppRequest ("Come and climb away from the dragon with me!", "Play with me", (FacebookResult result) => Debug.Log (result.RawResult)));
	}

	public void shareHighScore()
	{
		// The score is read when the share is asked for, before any login finishes.
		int best = PlayerPrefs.GetInt ("FinalHighScore");
		WhenLoggedIn (() => FB.ShareLink (new Uri (shareAddress), "My high score: " + best, "Can you beat " + best + "?", (FacebookResult result) => Debug.Log (result.RawResult)));
	}

	void WhenLoggedIn(Action action)
	{
		if (FB.IsLoggedIn) {
			action ();
		} else {
			FB.LogInWithReadPermissions (new[] { "public_profile" }, (FacebookResult result) => {
				// Checked again because the login callback also runs when the login is refused or
				// cancelled.
				if (FB.IsLoggedIn) {
					action ();
				}
			});
		}
	}
}
