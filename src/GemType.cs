/// <summary>
/// Gem ids: colour * 100 + level (BattleRewardViewer.gemMap).
/// </summary>
public enum GemType
{
    Gem101 = 101, Gem102 = 102, Gem103 = 103,
    Gem201 = 201, Gem202 = 202, Gem203 = 203,
    Gem301 = 301, Gem302 = 302, Gem303 = 303,
    Gem401 = 401, Gem402 = 402, Gem403 = 403
}
