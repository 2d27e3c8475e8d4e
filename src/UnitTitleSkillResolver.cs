using System.Collections.Generic;

/// <summary>
/// Unit skill names keyed by the level-0 unit id (type * 100).
/// </summary>
public class UnitTitleSkillResolver
{
	public static Dictionary<int, BaseLanguageAdapter> skillTitleDic = new Dictionary<int, BaseLanguageAdapter> {
		{ 5100, new TitleSkill5100Language () },
		{ 5200, new TitleSkill5200Language () },
		{ 5300, new TitleSkill5300Language () },
		{ 5400, new TitleSkill5400Language () },
		{ 6100, new TitleSkill6100Language () },
		{ 6200, new TitleSkill6200Language () },
		{ 6300, new TitleSkill6300Language () },
		{ 6400, new TitleSkill6400Language () }
	};

	/// <summary>
	/// An id with no skill text gives an adapter with empty text.
	/// </summary>
	public static BaseLanguageAdapter resolve (int unitId)
	{
		if (skillTitleDic.ContainsKey (unitId)) {
			return skillTitleDic [unitId];
		}
		return new BaseLanguageAdapter ();
	}
}
