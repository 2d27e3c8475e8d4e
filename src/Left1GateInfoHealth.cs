/// <summary>
/// Supplies the "Health" label in twelve languages by overriding BaseLanguageAdapter's per-language
/// hooks; callers obtain it through the inherited getText().
/// </summary>
public class Left1GateInfoHealth : BaseLanguageAdapter {
	protected override string getSpanishText ()
	{
		return "Salud";
	}

	protected override string getRussianText ()
	{
		return "Здоровье";
	}

	protected override string getEnglishText ()
	{
		return "Health";
	}

	protected override string getItalianText ()
	{
		return "Salute";
	}

	protected override string getChineseSimpleText ()
	{
		return "生命";
	}

	/// <summary>
	/// Traditional Chinese returns the same string as the simplified override, so a change to one
	/// must be copied to the other by hand.
	/// </summary>
	protected override string getChineseTradText ()
	{
		return "生命";
	}

	protected override string getJapaneseText ()
	{
		return "ライフ";
	}

	protected override string getGermanText ()
	{
		return "Leben";
	}

	protected override string getFrenchText ()
	{
		return "Santé";
	}

	protected override string getVietNamText ()
	{
		return "Máu";
	}

	protected override string getDutchText ()
	{
		return "Gezondheid";
	}
	
	protected override string getTurkishText ()
	{
		return "Can";
	}
}
