using Ads;
using UnityEngine;

/// <summary>
/// Shows interstitial and rewarded ads. A rewarded ad watched to the end pays its reward through
/// GameManager.gotoRewardedAgain.
/// </summary>
public class AdmobIntegration : MonoBehaviour
{
	public static AdmobIntegration SharedInstance;
	public bool isBannerShowing;

	void Awake()
	{
		SharedInstance = this;
	}

	public void ShowInterstitial(string adUnitId)
	{
		new InterstitialAd (adUnitId).Show ();
	}

	public void ShowRewarded(string adUnitId)
	{
		RewardedAd ad = new RewardedAd (adUnitId);
		ad.OnUserEarnedReward += GameManager.SharedInstance.gotoRewardedAgain;
		ad.Show ();
	}
}
