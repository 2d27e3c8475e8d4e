/// <summary>
/// What a battle unlocks: nothing, a spell, hero, unit or chest.
/// </summary>
public enum BattleUnlockType
{
    None,
    UnlockSpell,
    UnlockHero,
    UnlockUnit,
    UnlockChest
}
