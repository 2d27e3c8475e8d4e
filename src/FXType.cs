/// <summary>
/// Kinds of battle FX; each name also completes the prefab path that FXSpawnController loads.
/// </summary>
public enum FXType
{
    Block,
    Miss,
    HitDamage,
    MagicalDamageBarrier,
    PhysicShield,
    CurseSmoke,
    MagicThorn,
    ExplosionCombo,
    DefendUp,
    AtkDown
}
