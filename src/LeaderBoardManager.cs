/*
 * Runs the Google Play Games leaderboard flow as a chain of callbacks. SignIn activates the
 * platform and authenticates. On success it reports the player's ClearStage to the highest-stage
 * leaderboard, and a successful report opens the leaderboard UI. Opening the UI also loads up to
 * 100 player-centered, public, all-time scores and summarizes them in mStatus. A failed step ends
 * the chain without any message.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.Events;

public class LeaderBoardManager : MonoBehaviour
{
    /// <summary>
    /// Overwritten each time scores load: it shows whether the data is valid, the approximate
    /// count, and how many scores were returned.
    /// </summary>
    public string mStatus;


    // Use this for initialization
    void Start ()
    {
		
	}

    public void SignIn()
    {
        PlayGamesPlatform.Activate();

        PlayGamesPlatform.Instance.Authenticate(
            (bool success) =>
            {
                if (success)
                {
                    ReportScore();
                }
            }
            );
    }

    public void SignOut()
    {
        PlayGamesPlatform.Instance.SignOut();
    }

    public void ReportScore()
    {
        // The reported value is the highest cleared stage, not the current Stage.
        int score = PlayerManager.Instance.ClearStage;

        PlayGamesPlatform.Instance.ReportScore(score, GPGSIds.leaderboard_the_highest_stage,
            (bool Success) =>
            {
                if(Success)
                {
                    ShowLeaderboardUI();
                }
            }
            );
    }

    public void ShowLeaderboardUI()
    {
        PlayGamesPlatform.Instance.ShowLeaderboardUI(GPGSIds.leaderboard_the_highest_stage);

        PlayGamesPlatform.Instance.LoadScores(GPGSIds.leaderboard_the_highest_stage, LeaderboardStart.PlayerCentered, 100
            , LeaderboardCollection.Public, LeaderboardTimeSpan.AllTime, delegate (LeaderboardScoreData data)
            {
                mStatus = "Leaderboard data valid: " + data.Valid;
                mStatus += ("\n approx:" + data.ApproximateCount + " have " + data.Scores.Length);
            }
        );
    }
}
