/// <summary>
/// The server's battle type ints, as BaseBattleAdapter.cast2BattleTypeEnum reads them.
/// </summary>
public enum BattleType
{
    NormalLandNPC = 1,
    NormalLandEnemy = 2,
    BlackFortress = 3,
    DarkPortal = 4,
    Invasion = 5,
    ExpeditionPortal = 6,
    Ruins = 7,
    TrainingGround = 8,
    PyramidEvent = 9,
    CampaignLand = 10,
    ArenaSingle = 11
}
