/// <summary>
/// SandStorm: attacks made by the carrier miss with missChance.
/// </summary>
public class DesertIncreaseMissChance : SkillEffect
{
    public float missChance;

    public override float addMissChance(UnitV2 fromUnit)
    {
        return this.missChance;
    }
}
