/// <summary>
/// Building activity states, mostly a Sending step followed by its in-progress step; Idle, NORMAL,
/// Completed and NormalState all equal Normal (0), so ToString on that value may return any of
/// these names.
/// </summary>
public enum BuildingState
{
    Normal,
    SendingUpgradingUnit,
    UpgradingUnit,
    SendingUpgradingBuilding,
    UpgradingBuilding,
    SendingUpgradingSpell,
    UpgradingSpell,
    SendingUpgradingHero,
    UpgradingHero,
    SendingSummoningRune,
    SummoningRune,
    GetUpgradingInterval,
    Boosting,
    Instanting,
    SendingFinishUpgrade,
    SendingCancelUpgrading,
    ReinforcingUnit,
    SendingCollectFood,
    SendingCollectGold,
    DestroyingBuilding,
    // Older names of Normal.
    Idle = Normal,
    NORMAL = Normal,
    Completed = Normal,
    NormalState = Normal
}
