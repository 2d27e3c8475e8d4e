/// <summary>
/// Supplies a fixed label for entering the shop in twelve languages, each returned as a literal by
/// a parameterless override of a BaseLanguageAdapter method. The overrides share no state and do
/// nothing else, and a further language can be added here only if BaseLanguageAdapter declares a
/// matching virtual or abstract method.
/// </summary>
public class EnterShopLanguage : BaseLanguageAdapter
{

	protected override string getEnglishText ()
	{

		return "Enter Shop";
	}

	protected override string getSpanishText ()
	{

		return "Entrar en tienda";
	}

	protected override string getRussianText ()
	{

		return "Войти в магазин";
	}

	protected override string getItalianText ()
	{

		return "Entra nel negozio";
	}

	protected override string getChineseSimpleText ()
	{

		return "进入商店";
	}

	protected override string getChineseTradText ()
	{

		return "進入商店";
	}

	protected override string getJapaneseText ()
	{

		return "お店を入力します。";
	}

	protected override string getGermanText ()
	{

		return "Geben Sie Shop ";
	}

	protected override string getFrenchText ()
	{

		return "Entrer dans la boutique";
	}

	protected override string getVietNamText ()
	{

		return "Vào của hàng";
	}

	protected override string getDutchText ()
	{

		return "Ga naar de winkel";
	}

	protected override string getTurkishText ()
	{

		return "Dükkana Gir";
	}

}
