/*
 * Maps an achievement id to its title adapter by exact key. Unlike the description resolver, a
 * tier id such as 13 is not reduced to 11, so it gives null.
 */
using System.Collections.Generic;

/// <summary>
/// Achievement titles keyed by achievement id (1, 11, 21 ... 111); an unknown id gives null.
/// </summary>
public class AchievementTitleResolver
{
	/// <summary>
	/// One adapter per id is created when the class loads, and every resolve for that id returns
	/// that same instance.
	/// </summary>
	public static Dictionary<int, BaseLanguageAdapter> titleDic = new Dictionary<int, BaseLanguageAdapter> {
		{ 1, new TitleMajesticAchievementLanguage () },
		{ 11, new TitleWarchestAchievementLanguage () },
		{ 21, new TitleWarStorehouseAchievementLanguage () },
		{ 31, new TitleConquerorAchievementLanguage () },
		{ 41, new TitleStategistAchievementLanguage () },
		{ 51, new TitlePaybackAchievementLanguage () },
		{ 61, new TitleWarHeroAchievementLanguage () },
		{ 71, new TitleMarketTaxAchievementLanguage () },
		{ 81, new TitleCropsHarvestAchievementLanguage () },
		{ 91, new TitleCollectorAchievementLanguage () },
		{ 101, new TitleBlackSmithAchievementLanguage () },
		{ 111, new TitleRegnofUndeadAchievementLanguage () }
	};

	public static BaseLanguageAdapter resolve (int achievementId)
	{
		// An id missing from the table falls through to null rather than throwing on the indexer.
		if (titleDic.ContainsKey (achievementId)) {
			return titleDic [achievementId];
		}
		return null;
	}
}
