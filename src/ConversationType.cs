/// <summary>
/// Named conversations, with None first at value 0 and the others counting up from 1 in order.
/// </summary>
public enum ConversationType
{
    None,
    Lyrics_Story_Step1,
    Lyrics_Story_Step3,
    Lyrics_Story_Objective,
    Lyrics_WarningUpgradeGoldStorage,
    Lyrics_End_BF1,
    Lyrics_Land_DarkPortal,
    Lyrics_Land_Ruins,
    Lyrics_Land_ExpeditionPortal,
    Lyrics_Land_Invasion
}
