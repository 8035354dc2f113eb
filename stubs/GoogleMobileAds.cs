// Stand-in for Google Mobile Ads for Unity (GoogleMobileAds.Api): an interstitial is loaded at once
// after LoadAd and "shows" by printing a line with its unit id; each one shows once.
namespace GoogleMobileAds.Api
{
	using UnityEngine;

	public class AdRequest
	{
		AdRequest() { }

		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class InterstitialAd
	{
		readonly string mUnitId;
		bool mLoaded;

		public InterstitialAd(string adUnitId) { mUnitId = adUnitId; }

		public void LoadAd(AdRequest request)
		{
			mLoaded = true;
			Debug.Log("AdMob: interstitial loaded (" + mUnitId + ")");
		}

		public bool IsLoaded() { return mLoaded; }

		public void Show()
		{
			if (!mLoaded) return;
			mLoaded = false;
			Debug.Log("AdMob: interstitial shown (" + mUnitId + ")");
		}
	}
}
