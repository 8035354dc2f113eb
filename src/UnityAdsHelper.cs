using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Rewarded ads through Unity Ads. On the "uAds" object it initializes Unity Ads; a finished ad
/// gives one item, a skipped or failed one gives nothing.
/// </summary>
public class UnityAdsHelper : MonoBehaviour
{
    // The game id from the Unity Ads dashboard.
    public const string gameId = "YOUR_UNITY_ADS_GAME_ID";

    void Awake()
    {
        Advertisement.Initialize(gameId);
    }

    public static void ShowAdReverse(string zone)
    {
        if (Advertisement.IsReady(zone))
        {
            ShowOptions options = new ShowOptions();
            options.resultCallback = HandleReverseResult;
            Advertisement.Show(zone, options);
        }
    }

    public static void ShowAdDontMove(string zone)
    {
        if (Advertisement.IsReady(zone))
        {
            ShowOptions options = new ShowOptions();
            options.resultCallback = HandleDontMoveResult;
            Advertisement.Show(zone, options);
        }
    }

    static void HandleReverseResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            PlayerManager.Instance.ReverseItem++;
            PlayerPrefs.SetInt("ReverseItem", PlayerManager.Instance.ReverseItem);
        }
    }

    static void HandleDontMoveResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            PlayerManager.Instance.DontMove++;
            PlayerPrefs.SetInt("DontMoveItem", PlayerManager.Instance.DontMove);
        }
    }

    /// <summary>
    /// Sent by GetItemTest. Shows an ad of the default placement, with no reward.
    /// </summary>
    void ShowTestAds()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
    }
}
