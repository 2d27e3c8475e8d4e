/// <summary>
/// Snow: melee damage dealt by the carrier is reduced by reduceMeleeOutgoingDamageRate.
/// </summary>
public class WinterReduceOutDamage : SkillEffect
{
    public float reduceMeleeOutgoingDamageRate;

    public override float public_reducingOutgoingDamage(UnitV2 fromUnit, UnitV2 target, UnityType damageType, AttackType atkType)
    {
        return atkType == AttackType.Melee ? this.reduceMeleeOutgoingDamageRate : 0;
    }
}
