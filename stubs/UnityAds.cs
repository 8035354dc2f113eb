// Stand-in for Unity Ads (UnityEngine.Advertisements): an ad "shows" by printing a line with its
// placement, stays on screen until the next frame, then ends with Advertisement.NextResult.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		// How every ad ends, Finished unless a test sets another result.
		public static ShowResult NextResult = ShowResult.Finished;

		static AdScreen sScreen;

		public static bool isInitialized { get; private set; }

		public static void Initialize(string gameId)
		{
			isInitialized = true;
			Debug.Log("Unity Ads: initialized for game " + gameId);
		}

		// Ready once initialized, while no other ad is on screen.
		public static bool IsReady(string placementId = null)
		{
			return isInitialized && (sScreen == null || !sScreen.playing);
		}

		public static void Show(string placementId = null, ShowOptions options = null)
		{
			string placement = placementId ?? "default placement";
			if (!IsReady(placementId))
			{
				Debug.Log("Unity Ads: " + placement + " not ready");
				if (options != null && options.resultCallback != null) options.resultCallback(ShowResult.Failed);
				return;
			}
			if (sScreen == null)
			{
				GameObject go = new GameObject("_UnityAds");
				Object.DontDestroyOnLoad(go);
				sScreen = go.AddComponent<AdScreen>();
			}
			sScreen.placement = placement;
			sScreen.options = options;
			sScreen.playing = true;
			Debug.Log("Unity Ads: ad shown (" + placement + ")");
		}
	}

	// The ad on screen; it ends on the next frame.
	internal class AdScreen : MonoBehaviour
	{
		internal string placement;
		internal ShowOptions options;
		internal bool playing;

		void Update()
		{
			if (!playing) return;
			playing = false;
			ShowResult result = Advertisement.NextResult;
			Debug.Log("Unity Ads: ad " + result.ToString().ToLower() + " (" + placement + ")");
			if (options != null && options.resultCallback != null) options.resultCallback(result);
		}
	}
}
