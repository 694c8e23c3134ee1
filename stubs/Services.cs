// Stand-ins for the outside services the game calls: the Facebook SDK (Facebook.Unity), the ad SDK
// (Ads), the store (Store: it always answers unpaid; only a test may replace its answer) and the
// analytics SDK (Analytics). Each prints one line of what it did.
using System;
using System.Collections.Generic;

namespace Facebook.Unity
{
	public class FacebookResult
	{
		public string RawResult;
	}

	public static class FB
	{
		public static bool IsLoggedIn { get; private set; }

		public static void Init(Action onInitComplete)
		{
			onInitComplete?.Invoke();
		}

		public static void LogInWithReadPermissions(IEnumerable<string> permissions, Action<FacebookResult> callback)
		{
			IsLoggedIn = true;
			Console.WriteLine("Facebook: logged in with " + string.Join(", ", permissions));
			callback(new FacebookResult { RawResult = "logged in" });
		}

		public static void AppRequest(string message, string title, Action<FacebookResult> callback)
		{
			Console.WriteLine("Facebook: app request \"" + title + "\" sent: " + message);
			callback(new FacebookResult { RawResult = "request: " + message });
		}

		public static void ShareLink(Uri contentURL, string contentTitle, string contentDescription, Action<FacebookResult> callback)
		{
			Console.WriteLine("Facebook: shared \"" + contentTitle + "\" (" + contentDescription + ") " + contentURL);
			callback(new FacebookResult { RawResult = "shared: " + contentTitle });
		}
	}
}

namespace Ads
{
	public class InterstitialAd
	{
		readonly string adUnitId;
		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }
		public void Show() { Console.WriteLine("Ads: interstitial " + adUnitId + " shown"); }
	}

	public class RewardedAd
	{
		readonly string adUnitId;
		public event Action OnUserEarnedReward;
		public RewardedAd(string adUnitId) { this.adUnitId = adUnitId; }
		public void Show()
		{
			Console.WriteLine("Ads: rewarded " + adUnitId + " shown and watched to the end");
			OnUserEarnedReward?.Invoke();
		}
	}
}

namespace Store
{
	public static class StoreClient
	{
		/// <summary>The store's answer to a purchase: unpaid here.</summary>
		public static Func<string, bool> Answer = productId => false;

		public static void Purchase(string productId, Action<bool> onResult)
		{
			bool paid = Answer(productId);
			Console.WriteLine("Store: " + productId + (paid ? " paid" : " not paid"));
			onResult(paid);
		}
	}
}

namespace Analytics
{
	public static class AnalyticsClient
	{
		public static void LogEvent(string eventName)
		{
			Console.WriteLine("Analytics: event \"" + eventName + "\"");
		}
	}
}
