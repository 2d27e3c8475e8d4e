/// <summary>
/// Supplies the "Anyone Can Join" label in twelve languages by overriding one BaseLanguageAdapter
/// getter per language, each returning a fixed literal. The class keeps no fields, so every
/// instance yields the same text.
/// </summary>
public class AnyoneCanJoinLanguage :BaseLanguageAdapter
{
    /// <summary>
    /// Empty constructor, because there is no state to set up beyond what the base constructor
    /// does.
    /// </summary>
    public AnyoneCanJoinLanguage()
    {

    }
    protected override string getEnglishText ()
	{
		return "Anyone Can Join";
	}
	protected override string getSpanishText ()
	{
		return "Cualquiera puede unirse";
	}
	protected override string getRussianText ()
	{
		return "Вступить может каждый";
		
	}
	protected override string getItalianText ()
	{
		return "Tutti Possono Iscriversi";
	}
	protected override string getChineseSimpleText ()
	{
		return "任何人可以通过请求";
	}
	protected override string getChineseTradText ()
	{
		return "任何人可以通過請求";
	}
	protected override string getJapaneseText ()
	{
		return "誰でも参加可";
	}
	protected override string getGermanText ()
	{
		return "Jeder kann Beitreten";
	}
	protected override string getFrenchText ()
	{
		return "N'importe qui peut rejoindre";
	}
	protected override string getVietNamText ()
	{
		return "Ai cũng có thể vào";
	}

	protected override string getDutchText ()
	{
		return "Iedereen kan deelnemen";
	}

	protected override string getTurkishText ()
	{
		return "Herkes Katılabilir";
	}

}
