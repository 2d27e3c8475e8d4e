using System.Collections.Generic;

/// <summary>
/// Hero names keyed by hero id.
/// </summary>
public class HeroNameResolver
{
	public static Dictionary<int, BaseLanguageAdapter> heroNameDic = new Dictionary<int, BaseLanguageAdapter> {
		{ 303, new Name303Language () }
	};

	/// <summary>
	/// An id with no name text gives an adapter with empty text.
	/// </summary>
	public static BaseLanguageAdapter resolve (int heroId)
	{
		if (heroNameDic.ContainsKey (heroId)) {
			return heroNameDic [heroId];
		}
		return new BaseLanguageAdapter ();
	}
}
