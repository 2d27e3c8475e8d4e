/// <summary>
/// Supplies the "None" label in twelve languages by overriding one BaseLanguageAdapter getter per
/// language with a fixed literal. The class holds no state.
/// </summary>
public class NoneLanguage : BaseLanguageAdapter
{
    public NoneLanguage()
    {

    }
    protected override string getEnglishText ()
	{
		return "None";
	}
	protected override string getSpanishText ()
	{
		return "Ninguno";
	}
	protected override string getRussianText ()
	{
		return "Нет";
		
	}
	protected override string getItalianText ()
	{
		return "Nessuno";
	}
	protected override string getChineseSimpleText ()
	{
		return "没有";
	}
	protected override string getChineseTradText ()
	{
		return "沒有";
	}
	protected override string getJapaneseText ()
	{
		return "なし";
	}
	protected override string getGermanText ()
	{
		return "Keine";
	}
	protected override string getFrenchText ()
	{
		// The French getter returns the same literal as the English one.
		return "None";
	}

	protected override string getVietNamText ()
	{
		return "Không";
    }

	protected override string getDutchText ()
	{
		return "Geen";
	}

	protected override string getTurkishText ()
	{
		return "Hiç";
	}

}
