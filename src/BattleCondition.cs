/// <summary>
/// The names are the "condition" strings of the battle environment.
/// </summary>
public enum BattleCondition
{
    None,
    Rain,
    SandStorm,
    Snow,
    Poison,
    FireFly
}
