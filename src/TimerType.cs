/// <summary>
/// Kinds of countdown timer: buildings, troops, spells, heroes, runes, shields, rewards.
/// </summary>
public enum TimerType
{
    BuildingTimer,
    UnitTimer,
    SpellTimer,
    HeroTimer,
    SummonRuneTimer,
    ShieldTimer,
    TicketTimer,
    BuilderTimer,
    BoostRewardTimer,
    AutoReinforceUnitTimer,
    ReinforceUnitTimer
}
