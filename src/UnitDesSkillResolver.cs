using System.Collections.Generic;

/// <summary>
/// Unit and spell skill descriptions keyed by the level-0 id (type * 100).
/// </summary>
public class UnitDesSkillResolver
{
	public static Dictionary<int, BaseLanguageAdapter> skillDesDic = new Dictionary<int, BaseLanguageAdapter> {
		{ 100, new Unit100DesSkillLanguage () },
		{ 200, new Unit200DesSkillLanguage () },
		{ 300, new Unit300DesSkillLanguage () },
		{ 400, new Unit400DesSkillLanguage () },
		{ 1100, new Unit1100DesSkillLanguage () },
		{ 1200, new Unit1200DesSkillLanguage () },
		{ 1300, new Unit1300DesSkillLanguage () },
		{ 1400, new Unit1400DesSkillLanguage () },
		{ 1500, new Unit1500DesSkillLanguage () },
		{ 1600, new Unit1600DesSkillLanguage () },
		{ 2100, new Unit2100DesSkillLanguage () },
		{ 2200, new Unit2200DesSkillLanguage () },
		{ 2300, new Unit2300DesSkillLanguage () },
		{ 2400, new Unit2400DesSkillLanguage () },
		{ 2500, new Unit2500DesSkillLanguage () },
		{ 2600, new Unit2600DesSkillLanguage () },
		{ 3100, new Unit3100DesSkillLanguage () },
		{ 3200, new Unit3200DesSkillLanguage () },
		{ 3300, new Unit3300DesSkillLanguage () },
		{ 3400, new Unit3400DesSkillLanguage () },
		{ 3600, new Unit3600DesSkillLanguage () },
		{ 4100, new Unit4100DesSkillLanguage () },
		{ 4200, new Unit4200DesSkillLanguage () },
		{ 4300, new Unit4300DesSkillLanguage () },
		{ 4400, new Unit4400DesSkillLanguage () },
		{ 4600, new Unit4600DesSkillLanguage () },
		{ 5100, new Unit5100DesSkillLanguage () },
		{ 5200, new Unit5200DesSkillLanguage () },
		{ 5300, new Unit5300DesSkillLanguage () },
		{ 5400, new Unit5400DesSkillLanguage () },
		{ 6100, new Unit6100DesSkillLanguage () },
		{ 6200, new Unit6200DesSkillLanguage () },
		{ 6300, new Unit6300DesSkillLanguage () },
		{ 6400, new Unit6400DesSkillLanguage () }
	};

	/// <summary>
	/// Takes the level-0 id or the bare unit type (UnitSkillGroup passes the type, e.g. 64 for
	/// 6400). An id with no skill text gives an adapter with empty text.
	/// </summary>
	public static BaseLanguageAdapter resolve (int unitId)
	{
		if (unitId < 100) {
			unitId *= 100;
		}
		if (skillDesDic.ContainsKey (unitId)) {
			return skillDesDic [unitId];
		}
		return new BaseLanguageAdapter ();
	}
}
