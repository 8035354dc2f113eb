/// <summary>
/// Holds the leaderboard id that LeaderTest reports scores to and displays.
/// </summary>
public static class GPGSIds {
    public const string leaderboard_the_highest_stage = "YOUR_LEADERBOARD_ID";
}
