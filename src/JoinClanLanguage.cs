/// <summary>
/// Supplies the "Join Clan" label in twelve languages through one BaseLanguageAdapter getter
/// override per language, each returning a constant literal. No state is kept.
/// </summary>
public class JoinClanLanguage : BaseLanguageAdapter {

    public JoinClanLanguage()
    {

    }
    protected override string getEnglishText ()
	{
		return "Join Clan";
	}
	protected override string getSpanishText ()
	{
		return "Unirte al Clan";
	}
	protected override string getRussianText ()
	{
		// The Russian literal ends with a space, which is part of the returned text.
		return "Вступить в клан ";
		
	}
	protected override string getItalianText ()
	{
		return "Unisciti al Clan";
	}
	protected override string getChineseSimpleText ()
	{
		return "加入氏族";
	}
	protected override string getChineseTradText ()
	{
		return "加入氏族";
	}
	protected override string getJapaneseText ()
	{
		return "クランに参加する";
	}
	protected override string getGermanText ()
	{
		return "Clan Beitreten";
	}
	protected override string getFrenchText ()
	{
		return "Rejoindre un Clan";
	}

	protected override string getVietNamText ()
	{
		return "Vào Clan";
	}

	protected override string getDutchText ()
	{
		return "Join Clan";
	}

	protected override string getTurkishText ()
	{
		return "Klana Katıl";
	}
}
