// Stand-in for Google Play Games plugin for Unity (GooglePlayGames, GooglePlayGames.BasicApi): a local
// sign-in and leaderboard service. Signing in signs the local player in; a leaderboard keeps the
// player's best posted score. Answers come back at once; what the service does is printed.
using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		static PlayGamesPlatform sInstance;

		bool mSignedIn;
		readonly Dictionary<string, long> mBest = new Dictionary<string, long>();

		public static PlayGamesPlatform Instance
		{
			get
			{
				if (sInstance == null) sInstance = new PlayGamesPlatform();
				return sInstance;
			}
		}

		// Makes Play Games the platform behind UnityEngine.Social.
		public static PlayGamesPlatform Activate()
		{
			Social.Active = Instance;
			return Instance;
		}

		public ILocalUser localUser { get { return this; } }

		public void Authenticate(Action<bool> callback)
		{
			mSignedIn = true;
			Debug.Log("Play Games: signed in");
			callback?.Invoke(true);
		}

		public void SignOut()
		{
			mSignedIn = false;
			Debug.Log("Play Games: signed out");
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (!mSignedIn)
			{
				Debug.Log("Play Games: score " + score + " not posted to " + board + " (not signed in)");
				callback?.Invoke(false);
				return;
			}
			long best;
			if (!mBest.TryGetValue(board, out best) || score > best) mBest[board] = score;
			Debug.Log("Play Games: score " + score + " posted to " + board);
			callback?.Invoke(true);
		}

		public void ShowLeaderboardUI(string board)
		{
			if (!mSignedIn)
			{
				Debug.Log("Play Games: leaderboard " + board + " not shown (not signed in)");
				return;
			}
			long best;
			Debug.Log("Play Games: leaderboard " + board + ": "
				+ (mBest.TryGetValue(board, out best) ? "1. you " + best : "no scores"));
		}

		public void LoadScores(string board, LeaderboardStart start, int rowCount,
			LeaderboardCollection collection, LeaderboardTimeSpan timeSpan, Action<LeaderboardScoreData> callback)
		{
			LeaderboardScoreData data = new LeaderboardScoreData();
			long best;
			if (mSignedIn)
			{
				data.Valid = true;
				data.Scores = mBest.TryGetValue(board, out best) && rowCount > 0 ? new long[] { best } : new long[0];
				data.ApproximateCount = (ulong)data.Scores.Length;
				Debug.Log("Play Games: " + data.Scores.Length + " score(s) loaded from " + board);
			}
			else
			{
				Debug.Log("Play Games: scores of " + board + " not loaded (not signed in)");
			}
			callback?.Invoke(data);
		}
	}
}

namespace GooglePlayGames.BasicApi
{
	public enum LeaderboardStart { PlayerCentered = 2 }

	public enum LeaderboardCollection { Public = 1 }

	public enum LeaderboardTimeSpan { AllTime = 3 }

	public class LeaderboardScoreData
	{
		public bool Valid;
		public ulong ApproximateCount;
		// The kept scores, best first: one player here.
		public long[] Scores = new long[0];
	}
}
