/*
 * On tap, activates Play Games as the social platform and signs in. On success it reports a score
 * of 2 and then shows the leaderboard; if reporting fails, it toggles option instead.
 */
using UnityEngine;
using GooglePlayGames;


public class LeaderTest : MonoBehaviour {
	public GameObject option;
	void OnMouseDown()
	{
		PlayGamesPlatform.Activate ();
		Social.localUser.Authenticate(AuthenticateHandler);
	}
	void AuthenticateHandler(bool isSuccess)
	{
		if (isSuccess)
		{
			Social.ReportScore(2, GPGSIds.leaderboard_the_highest_stage, (bool success) => {
				if (success)
				{
					PlayGamesPlatform.Instance.ShowLeaderboardUI(GPGSIds.leaderboard_the_highest_stage);
				}
				else
				{
					option.active = !option.active;
				}
			});
		}
		else
		{
		}
	}
}
