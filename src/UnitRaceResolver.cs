using System.Collections.Generic;

/// <summary>
/// Army class name of a unit, keyed by the first digit of its type: 11-16 vanguards, 21-26
/// reapers, 31-36 supporters, 41-46 cavalry, 51-54 gates, 61-64 towers.
/// </summary>
public class UnitRaceResolver
{
	public static Dictionary<int, BaseLanguageAdapter> raceDic = new Dictionary<int, BaseLanguageAdapter> {
		{ 1, new VanguardLanguage () },
		{ 2, new ReaperLanguage () },
		{ 3, new SupporterLanguage () },
		{ 4, new CavalryLanguage () },
		{ 5, new GateLanguage () },
		{ 6, new TowerLanguage () }
	};

	/// <summary>
	/// unitId is the level-0 id (type * 100); an unknown class gives an empty string.
	/// </summary>
	public static string resolve (int unitId)
	{
		int race = unitId / 1000;
		if (raceDic.ContainsKey (race)) {
			return raceDic [race].getText ();
		}
		return string.Empty;
	}
}
