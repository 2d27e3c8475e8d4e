using System.Collections.Generic;

/// <summary>
/// Unit, spell, gate and tower names keyed by the level-0 id (type * 100, elite +50).
/// </summary>
public class UnitNameResolver
{
	public static Dictionary<int, BaseLanguageAdapter> unitNameDic = new Dictionary<int, BaseLanguageAdapter> {
		{ 100, new Name100Language () },
		{ 1100, new Name1100Language () },
		{ 1150, new Name1150Language () },
		{ 1200, new Name1200Language () },
		{ 1250, new Name1250Language () },
		{ 1300, new Name1300Language () },
		{ 1350, new Name1350Language () },
		{ 1400, new Name1400Language () },
		{ 1450, new Name1450Language () },
		{ 1500, new Name1500Language () },
		{ 1550, new Name1550Language () },
		{ 2550, new Name2550Language () },
		{ 2650, new Name2650Language () },
		{ 4650, new Name4650Language () },
		{ 5100, new NameStellGateLanguage () },
		{ 5200, new NameThornGateLanguage () },
		{ 5300, new NameMagicGateLanguage () },
		{ 5400, new NameMiracleGateLanguage () },
		{ 6100, new NameCannonLanguage () },
		{ 6200, new NameThunderLanguage () },
		{ 6300, new NameIceLanguage () },
		{ 6400, new NameFireTowerLanguage () }
	};

	/// <summary>
	/// An id with no name text gives an adapter with empty text.
	/// </summary>
	public static BaseLanguageAdapter resolve (int unitId)
	{
		if (unitNameDic.ContainsKey (unitId)) {
			return unitNameDic [unitId];
		}
		return new BaseLanguageAdapter ();
	}
}
