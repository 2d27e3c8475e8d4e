/// <summary>
/// Supplies the "Max member" label in twelve languages, with one BaseLanguageAdapter getter
/// override per language returning a constant literal. No state is kept.
/// </summary>
public class MaxMemberLanguage :BaseLanguageAdapter
{
    public MaxMemberLanguage()
    {

    }
    protected override string getEnglishText ()
	{
		return "Max member";
	}
	protected override string getSpanishText ()
	{
		return "Miembros Máx";
	}
	protected override string getRussianText ()
	{
		return "Макс. членов";
		
	}
	protected override string getItalianText ()
	{
		return "Num Max di Membri";
	}
	protected override string getChineseSimpleText ()
	{
		return "最多成员";
	}
	protected override string getChineseTradText ()
	{
		return "最多成員";
	}
	protected override string getJapaneseText ()
	{
		return "最大メンバー数";
	}
	protected override string getGermanText ()
	{
		// The German literal ends with a space, which is part of the returned text.
		return "Max. Mitglieder ";
	}
	protected override string getFrenchText ()
	{
		return "Membre max";
	}

	protected override string getVietNamText ()
	{
		return "Tổng thành viên";
	}

	protected override string getDutchText ()
	{
		return "Max leden";
	}

	protected override string getTurkishText ()
	{
		return "Azami Üye";
	}

}
