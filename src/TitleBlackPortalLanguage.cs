/// <summary>
/// Returns the localized name of the Dark Portal as a short title; every getter is a fixed literal
/// and the class keeps no state.
/// </summary>
public class TitleBlackPortalLanguage : BaseLanguageAdapter
{
	#region implemented abstract members of BaseLanguageAdapter
	protected override string getEnglishText ()
	{
		return "Dark Portal";
	}

	protected override string getSpanishText ()
	{
		return "Portal Oscuro";
	}

	protected override string getRussianText ()
	{
		return "Тёмный портал";
	}

	protected override string getItalianText ()
	{
		return "Portale Oscuro";
	}

	protected override string getChineseSimpleText ()
	{
		return "黑暗门户";
	}

	protected override string getChineseTradText ()
	{
		return "黑暗門戶";
	}

	protected override string getJapaneseText ()
	{
		return "ダークポータル";
	}

	protected override string getGermanText ()
	{
		return "Dunkles Portal";
	}

	protected override string getFrenchText ()
	{
		return "Portail Noir";
	}

	protected override string getVietNamText ()
	{
		// The Vietnamese getter returns the same text as the English one, yet the two are separate
		// literals, so renaming the English title leaves this one unchanged until it is edited
		// too.
		return "Dark Portal";
	}

	protected override string getDutchText ()
	{
		return "Donker portaal";
	}

	protected override string getTurkishText ()
	{
		return "Karanlık Portal";
	}
	#endregion
}
