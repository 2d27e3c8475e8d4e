/// <summary>
/// Rune value text ("+{0} ... to Vanguard") from the rune's master data: the stat it raises and the
/// army class of the first unit type it supports.
/// </summary>
public class RuneDesResolver
{
	/// <summary>
	/// A rune raising none of the known stats gives null.
	/// </summary>
	public static BaseLanguageAdapter resolve (int runeType)
	{
		MRune mRune = MasterDataController.instance.runeDatas [runeType];
		BaseLanguageAdapter name = UnitRaceResolver.raceDic [mRune.supportUnitTypes [0] / 10];
		if (mRune.containsElite) {
			return new RuneEliteLanguage (name);
		}
		if (mRune.containsFury) {
			return new RuneFuryLanguage (name);
		}
		if (mRune.hpPercent > 0) {
			return new RuneHealthLanguage (name);
		}
		if (mRune.melee_atk_percent > 0 || mRune.ranged_atk_percent > 0) {
			return new RuneAttackLanguage (name);
		}
		if (mRune.armor_percent > 0) {
			return new RuneArmorLanguage (name);
		}
		if (mRune.magic_damage_resistance_percent > 0) {
			return new RuneMacgicArmorLanguage (name);
		}
		return null;
	}
}
