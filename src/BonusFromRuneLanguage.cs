/// <summary>
/// Holds a short asterisk-marked note about rune bonuses in twelve languages. Each
/// BaseLanguageAdapter override returns one fixed string, with no state or formatting.
/// </summary>
public class BonusFromRuneLanguage : BaseLanguageAdapter
{
	public BonusFromRuneLanguage()
	{
	}

	protected override string getSpanishText()
	{
		// Every string here begins with an asterisk that is part of the returned text. No caller
		// shown here adds that asterisk itself.
		return "* Bouns para runas";
	}

	protected override string getRussianText()
	{
		return "*Бонус для руны";
	}

	protected override string getEnglishText()
	{
		return "* Bouns for runes";
	}

	protected override string getItalianText()
	{
		return "* Bonus per rune";
	}

	protected override string getChineseSimpleText()
	{
		return "* 符文奖励";
	}

	protected override string getChineseTradText()
	{
		return "* 符文獎勵";
	}

	protected override string getJapaneseText()
	{
		return "* ルーン文字のボーナス";
	}

	protected override string getGermanText()
	{
		return "* Bonus für Runen";
	}

	protected override string getFrenchText()
	{
		return "* Bonus pour les runes";
	}

	protected override string getVietNamText()
	{
		return "* Cộng thêm từ rune";
	}

	protected override string getDutchText()
	{
		return "* Bimzcy voor Runen";
	}

	protected override string getTurkishText()
	{
		return "* Bouns runes için";
	}
}
