/// <summary>
/// Supplies the short "Join" label in twelve languages, with each BaseLanguageAdapter getter
/// override returning a fixed literal. The class keeps no state.
/// </summary>
public class JoinLanguage :  BaseLanguageAdapter {
    /// <summary>
    /// Empty constructor, because the texts need no setup.
    /// </summary>
    public JoinLanguage()
    {

    }
    protected override string getEnglishText ()
	{
		return "Join";
	}
	protected override string getSpanishText ()
	{
		return "Unirse";
	}
	protected override string getRussianText ()
	{
		 return "Вступить";

    }
	protected override string getItalianText ()
	{
		return "Unisciti";
	}
	protected override string getChineseSimpleText ()
	{
		return "加入";
	}
	protected override string getChineseTradText ()
	{
		return "加入";
	}
	protected override string getJapaneseText ()
	{
		return "参加する";
	}
	protected override string getGermanText ()
	{
		return "Beitreten";
	}
	protected override string getFrenchText ()
	{
		return "Rejoindre";
	}

	protected override string getVietNamText ()
	{
		return "Vào";
	}

	protected override string getDutchText ()
	{
		return "Toetreden";
	}

	protected override string getTurkishText ()
	{
		return "Katıl";
	}

}
