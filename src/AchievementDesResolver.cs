using System;
using System.Collections.Generic;

/// <summary>
/// Achievement tier descriptions. The key is the achievement id plus the tier (0-2), e.g. 13 is
/// tier 2 of achievement 11; the count shown is that tier's "complete" target.
/// </summary>
public class AchievementDesResolver
{
	public static Dictionary<int, Func<int, BaseLanguageAdapter>> desDic = new Dictionary<int, Func<int, BaseLanguageAdapter>> {
		{ 1, complete => new DesMajestic1AchievementLanguage (complete) },
		{ 11, complete => new DesWarchest11AchievementLanguage (complete) },
		{ 21, complete => new DesWarStorehouse21AchievementLanguage (complete) },
		{ 31, complete => new DesConqueror31AchievementLanguage (complete) },
		{ 41, complete => new DesStategist41AchievementLanguage (complete) },
		{ 51, complete => new DesPayback51AchievementLanguage (complete) },
		{ 61, complete => new DesWarHero61AchievementLanguage (complete) },
		{ 71, complete => new DesMarketTax71AchievementLanguage (complete) },
		{ 81, complete => new DesCropsHarvest81AchievementLanguage (complete) },
		{ 91, complete => new SupporterCollect91AchievementLanguage (complete) },
		{ 101, complete => new DesBlackSmith101AchievementLanguage (complete) },
		{ 111, complete => new DesRegnofUndead111AchievementLanguage (complete) }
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
