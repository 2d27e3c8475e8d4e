using System.Collections.Generic;

/// <summary>
/// Hero skill descriptions keyed by hero id.
/// </summary>
public class HeroDesSkillResolver
{
	public static Dictionary<int, BaseLanguageAdapter> skillDesDic = new Dictionary<int, BaseLanguageAdapter> {
		{ 101, new Hero101DesSkillLanguage () },
		{ 102, new Hero102DesSkillLanguage () },
		{ 103, new Hero103DesSkillLanguage () },
		{ 104, new Hero104DesSkillLanguage () },
		{ 105, new Hero105DesSkillLanguage () },
		{ 201, new Hero201DesSkillLanguage () },
		{ 202, new Hero202DesSkillLanguage () },
		{ 203, new Hero203DesSkillLanguage () },
		{ 301, new Hero301DesSkillLanguage () },
		{ 302, new Hero302DesSkillLanguage () },
		{ 303, new Hero303DesSkillLanguage () },
		{ 401, new Hero401DesSkillLanguage () },
		{ 402, new Hero402DesSkillLanguage () },
		{ 499, new Hero499DesSkillLanguage () }
	};

	/// <summary>
	/// An id with no skill text gives an adapter with empty text.
	/// </summary>
	public static BaseLanguageAdapter resolve (int heroId)
	{
		if (skillDesDic.ContainsKey (heroId)) {
			return skillDesDic [heroId];
		}
		return new BaseLanguageAdapter ();
	}
}
