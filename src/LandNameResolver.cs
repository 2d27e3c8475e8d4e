using System.Collections.Generic;

/// <summary>
/// Land names keyed by land id; an unknown id gives null.
/// </summary>
public class LandNameResolver
{
	public static Dictionary<int, BaseLanguageAdapter> landNameDic = new Dictionary<int, BaseLanguageAdapter> {
		{ 120, new Land120Language () },
		{ 310, new Land310Language () },
		{ 430, new Land430Language () },
		{ 510, new Land510Language () },
		{ 710, new Land710Language () },
		{ 810, new Land810Language () },
		{ 910, new Land910Language () }
	};

	public static BaseLanguageAdapter resolve (int landId)
	{
		if (landNameDic.ContainsKey (landId)) {
			return landNameDic [landId];
		}
		return null;
	}
}
