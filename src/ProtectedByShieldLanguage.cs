/// <summary>
/// Returns the fixed label "Protected by shield" with no parameters. Besides the ten languages the
/// achievement texts cover, it also overrides the Vietnamese and Turkish getters, so those two
/// languages get their own string here instead of what BaseLanguageAdapter returns.
/// </summary>
public class ProtectedByShieldLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Protected by shield";
	}

	protected override string getVietNamText()
	{
		return "Tài sản được bảo vệ";
	}

	protected override string getSpanishText()
	{
		return "Protegido por el escudo";
	}

	protected override string getRussianText()
	{
		return "Защищены щит";
	}

	protected override string getItalianText()
	{
		return "Protetto da scudo";
	}

	/// <summary>
	/// Simplified and traditional Chinese differ only in character form.
	/// </summary>
	protected override string getChineseSimpleText()
	{
		return "防护盾";
	}

	protected override string getChineseTradText()
	{
		return "防護盾";
	}

	protected override string getJapaneseText()
	{
		return "シールドで保護されて";
	}

	protected override string getGermanText()
	{
		return "Geschützt durch Schild";
	}

	protected override string getFrenchText()
	{
		return "Protégés par le bouclier";
	}
	protected override string getDutchText()
	{
		return "Beschermd door schild";
	}

	protected override string getTurkishText()
	{
		return "Kalkan tarafından korunan";
	}
}
