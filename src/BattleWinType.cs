/// <summary>
/// Lose is 0, so default(BattleWinType) reads as a loss.
/// </summary>
public enum BattleWinType
{
    Lose,
    Win
}
