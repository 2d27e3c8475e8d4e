/// <summary>
/// Six target search kinds, listed in the same order as FindTargetController's finders.
/// </summary>
public enum FindTargetType
{
    FindRandomTarget,
    FindRandomLeastHPTarget,
    FindRandomAOETarget,
    FindLeastHPTarget,
    FindBestInitHPTarget,
    CavalryAttack
}
