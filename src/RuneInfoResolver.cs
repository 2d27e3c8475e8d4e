/// <summary>
/// What a rune supports ("Increase Armor for Vanguard Units"), from the rune's master data as in
/// RuneDesResolver; gates and towers have their own wording.
/// </summary>
public class RuneInfoResolver
{
	public static string resolve (int runeType)
	{
		MRune mRune = MasterDataController.instance.runeDatas [runeType];
		int race = mRune.supportUnitTypes [0] / 10;
		BaseLanguageAdapter name = UnitRaceResolver.raceDic [race];
		bool gate = race == 5;
		BaseLanguageAdapter info = null;
		if (mRune.containsElite) {
			info = new RuneTransformUnits (name);
		} else if (mRune.containsFury) {
			info = new RuneIncreaseFuryUnits (name);
		} else if (mRune.hpPercent > 0) {
			info = gate ? (BaseLanguageAdapter)new RuneIncreaseHealthGate (name) : new RuneIncreaseHealthUnits (name);
		} else if (mRune.melee_atk_percent > 0 || mRune.ranged_atk_percent > 0) {
			info = race == 6 ? (BaseLanguageAdapter)new RuneIncreaseDamageTower (name) : new RuneIncreaseDamageUnits (name);
		} else if (mRune.armor_percent > 0) {
			info = gate ? (BaseLanguageAdapter)new RuneIncreaseArmorGate (name) : new RuneIncreaseArmorUnits (name);
		} else if (mRune.magic_damage_resistance_percent > 0) {
			info = gate ? (BaseLanguageAdapter)new RuneIncreaseMagicArmorGate (name) : new RuneIncreaseMagicArmorUnits (name);
		}
		return info == null ? string.Empty : info.getText ();
	}
}
