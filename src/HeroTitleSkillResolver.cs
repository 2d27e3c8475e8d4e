using System.Collections.Generic;

/// <summary>
/// Hero skill names keyed by hero id.
/// </summary>
public class HeroTitleSkillResolver
{
	public static Dictionary<int, BaseLanguageAdapter> skillTitleDic = new Dictionary<int, BaseLanguageAdapter> {
		{ 303, new Hero303TitleSkillLanguage () }
	};

	/// <summary>
	/// An id with no skill text gives an adapter with empty text.
	/// </summary>
	public static BaseLanguageAdapter resolve (int heroId)
	{
		if (skillTitleDic.ContainsKey (heroId)) {
			return skillTitleDic [heroId];
		}
		return new BaseLanguageAdapter ();
	}
}
