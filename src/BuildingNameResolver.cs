/*
 * Looks up display text for integer building ids through a static table of language adapters,
 * returning the adapter's text for a listed id and an empty string for any other id.
 */
using System.Collections.Generic;
/// <summary>
/// Building name resolver.
/// </summary>
public class BuildingNameResolver
{
	/// <summary>
	/// One shared static table for every caller. Ids 41–44, 21–24, 501–504 and 31–34 each map to
	/// their own instance of the same adapter type, so a group's ids resolve through adapters of
	/// one type. The defend-building section follows the same rule.
	/// </summary>
	public static Dictionary<int, BaseLanguageAdapter> buildingNameDic = new Dictionary<int, BaseLanguageAdapter> {
		{ 11, new CastleLanguage () },
		{ 71, new ObservatoryLanguage () },
		{ 81, new AcademyLanguage () },
		{ 91, new ForgeLanguage () },
		{ 111, new GunshipLanguage () },
		{ 601, new VanguardWarshipLanguage () },
		{ 602, new ReaperWarshipLanguage () },
		{ 603, new SupporterWarshipLanguage () },
		{ 604, new CavalryWarshipLanguage () },
		{ 41, new WheatFieldLanguage () },
		{ 42, new WheatFieldLanguage () },
		{ 43, new WheatFieldLanguage () },
		{ 44, new WheatFieldLanguage () },
		{ 21, new MarketStallLanguage () },
		{ 22, new MarketStallLanguage () },
		{ 23, new MarketStallLanguage () },
		{ 24, new MarketStallLanguage () },
		{ 501, new FoodStorageLanguage () },
		{ 502, new FoodStorageLanguage () },
		{ 503, new FoodStorageLanguage () },
		{ 504, new FoodStorageLanguage () },
		{ 31, new GoldStorageLanguage () },
		{ 32, new GoldStorageLanguage () },
		{ 33, new GoldStorageLanguage () },
		{ 34, new GoldStorageLanguage () },
		//Defend Building
		{ 61, new CannonTowerLanguage () },
		{ 62, new ThunderTowerLanguage () },
		{ 63, new BlizzardTowerLanguage () },
		{ 64, new FireTowerLanguage () },
		{ 152, new ReaperGarrisionLanguage () },
		{ 153, new SupporterGarrisionLanguage () },

		{ 51, new SteelGateLanguage () },
		{ 52, new ThornGateLanguage () },
		{ 53, new MagicGateLanguage () },
		{ 54, new MiracleGateLanguage () }
	};

	/// <summary>
	/// Resolve the specified buildingId.
	/// </summary>
	/// <param name="buildingId">Building identifier.</param>
	public static string resolve (int buildingId)
	{
		// Checking the key first turns an unlisted id, such as 12, into the empty-string result
		// rather than a KeyNotFoundException from the indexer.
		if (buildingNameDic.ContainsKey (buildingId)) {
			return buildingNameDic [buildingId].getText ();
		}
		// Callers get an empty string, never null, for ids missing from the table.
		return string.Empty;
	}
}
