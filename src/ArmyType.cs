/// <summary>
/// The server's army type ints (UnitManager.getArmyType: unit id / 1000, gates 5xxx, towers 6xxx).
/// DECORATION is the older name of 6 (CampaignLandManager), as ClanLandUtil's case 6.
/// </summary>
public enum ArmyType
{
    None,
    Infantry = 1,
    Skirmisher = 2,
    Supporter = 3,
    Cavalry = 4,
    Building = 5,
    TOWER = 6,
    DECORATION = TOWER
}
