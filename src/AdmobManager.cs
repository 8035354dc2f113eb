using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Interstitial ads through Google Mobile Ads, kept across scenes. One interstitial is loaded
/// ahead; each show loads the next.
/// </summary>
public class AdmobManager : MonoBehaviour
{
    // The interstitial ad unit id from the AdMob console.
    public const string interstitialId = "YOUR_INTERSTITIAL_AD_UNIT_ID";

    InterstitialAd interstitial;

    static AdmobManager sInstance = null;

    public static AdmobManager Instance
    {
        get
        {
            if (sInstance == null)
            {
                var go = new GameObject();
                go.name = "_AdmobManager";
                sInstance = go.AddComponent<AdmobManager>();
            }
            return sInstance;
        }
    }

    private void Awake()
    {
        DontDestroyOnLoad(gameObject);
        RequestInterstitial();
    }

    /// <summary>
    /// An interstitial shows only once, so a new one is made and loaded for the next time.
    /// </summary>
    void RequestInterstitial()
    {
        interstitial = new InterstitialAd(interstitialId);
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }

    public void ShowInterstitialAd()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        RequestInterstitial();
    }
}
