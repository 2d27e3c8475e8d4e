/// <summary>
/// Supplies a fixed prompt for getting more diamonds in the same twelve languages as the shop
/// label, each a literal returned by a parameterless override. The overrides are listed in a
/// different order from the shop label's, which has no effect because C# matches overrides by
/// method signature, not by position.
/// </summary>
public class GetMoreLanguage : BaseLanguageAdapter
{

	protected override string getEnglishText ()
	{

		return "Get More Diamonds";
	}

	protected override string getDutchText ()
	{

		return "Krijg meer diamanten";
	}

	protected override string getVietNamText ()
	{

		return "Lấy thêm kim cương";
	}

	protected override string getSpanishText ()
	{

		return "conseguir más diamantes";
	}

	protected override string getRussianText ()
	{

		return "получить больше алмазов";
	}

	protected override string getItalianText ()
	{

		return "ottenere più diamanti";
	}

	protected override string getChineseSimpleText ()
	{

		return "获取更多钻石";
	}

	protected override string getChineseTradText ()
	{

		return "獲取更多鑽石";
	}

	protected override string getJapaneseText ()
	{

		return "ダイヤモンドを得る";
	}

	protected override string getGermanText ()
	{

		return "erhalten mehr Diamanten";
	}

	protected override string getFrenchText ()
	{

		return "Obtenez plus de diamants";
	}

	protected override string getTurkishText ()
	{

		return "Biraz daha Elmas al";
	}

}
