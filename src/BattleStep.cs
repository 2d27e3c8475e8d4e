/// <summary>
/// Named steps of a battle, from Init to End.
/// </summary>
public enum BattleStep
{
    Init,
    UserReview,
    BeforeStart,
    UseSpell,
    InGame,
    Retreat,
    End
}
