/// <summary>
/// Land kinds numbered 0 to 6; PORTAL is -1, outside that range.
/// </summary>
public enum ClanWarLandType
{
    CAPITAL = 0,
    MERCENARY_CAMP = 1,
    SHRINE = 2,
    ARMORY = 3,
    VILLAGE = 4,
    BARRACK = 5,
    BLACKCASTLE = 6,
    PORTAL = -1
}
