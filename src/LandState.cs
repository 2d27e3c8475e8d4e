/// <summary>
/// Land states: Normal (0) is the default, plus two sending steps and an in-battle state.
/// </summary>
public enum LandState
{
    Normal,
    SendingScout,
    InBattle,
    SendingChangeEnemy
}
