/// <summary>
/// The names are Animator state names.
/// </summary>
public enum UnitV2AnimState
{
    Idle,
    StandAnim,
    RunAnim,
    Attack,
    AttackAnim,
    AttackSkillAnim,
    Die,
    Die1,
    Die2,
    underatk,
    underatk2,
    open,
    Rebuff
}
