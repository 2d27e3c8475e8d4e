/// <summary>
/// Only ranged skills set their type, so the default is Melee.
/// </summary>
public enum AttackType
{
    Melee,
    Ranged
}
