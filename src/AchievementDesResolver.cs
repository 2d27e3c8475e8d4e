using System;
using System.Collections.Generic;

/// <summary>
/// Achievement tier descriptions. The key is the achievement id plus the tier (0-2), e.g. 13 is
/// tier 2 of achievement 11; the count shown is that tier's "complete" target.
/// </summary>
public class AchievementDesResolver
{
	public static Dictionary<int, Func<int, BaseLanguageAdapter>> desDic = new Dictionary<int, Func<int, BaseLanguageAdapter>> {
		{ 1, num => new DesMajestic1AchievementLanguage (num) },
		{ 11, num => new DesWarchest11AchievementLanguage (num) },
		{ 21, num => new DesWarStorehouse21AchievementLanguage (num) },
		{ 31, num => new DesConqueror31AchievementLanguage (num) },
		{ 41, num => new DesStategist41AchievementLanguage (num) },
		{ 51, num => new DesPayback51AchievementLanguage (num) },
		{ 61, num => new DesWarHero61AchievementLanguage (num) },
		{ 71, num => new DesMarketTax71AchievementLanguage (num) },
		{ 81, num => new DesCropsHarvest81AchievementLanguage (num) },
		{ 91, num => new SupporterCollect91AchievementLanguage (num) },
		{ 101, num => new DesBlackSmith101AchievementLanguage (num) },
		{ 111, num => new DesRegnofUndead111AchievementLanguage (num) }
	};

	/// <summary>
	/// An unknown achievement gives null, so callers fall back to the server's text.
	/// </summary>
	public static BaseLanguageAdapter resolve (int desId)
	{
		int tier = (desId - 1) % 10;
		int achievementId = desId - tier;
		if (!desDic.ContainsKey (achievementId)) {
			return null;
		}
		return desDic [achievementId] (MasterDataController.instance.achievementDatas [achievementId].complete [tier]);
	}
}
