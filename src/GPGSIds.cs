/// <summary>
/// Compile-time string constants, one per achievement, leaderboard or event, so callers use these
/// names instead of repeating the literals.
/// </summary>
public static class GPGSIds
{
    public const string achievement_test = "YOUR_ACHIEVEMENT_TEST_ID";
    public const string leaderboard_test = "YOUR_LEADERBOARD_TEST_ID";
    public const string event_test = "YOUR_EVENT_TEST_ID";
    public const string achievement_test2 = "YOUR_ACHIEVEMENT_TEST2_ID";
    public const string achievement_test3 = "YOUR_ACHIEVEMENT_TEST3_ID";
    public const string achievement_test4 = "YOUR_ACHIEVEMENT_TEST4_ID";
}
