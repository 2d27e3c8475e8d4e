public class Left3GateInfoArmor : BaseLanguageAdapter {
	protected override string getSpanishText ()
	{
		return "Armadura física";
	}

	protected override string getRussianText ()
	{
		return "Физическая защита";
	}

	protected override string getEnglishText ()
	{
		return "Physical Armor";
	}

	protected override string getItalianText ()
	{
		return "Armatura Fisica";
	}

	protected override string getChineseSimpleText ()
	{
		return "物理护甲";
	}

	/// <summary>
	/// Same text as the simplified Chinese override; edit both together when the Chinese wording
	/// changes.
	/// </summary>
	protected override string getChineseTradText ()
	{
		return "物理护甲";
	}

	protected override string getJapaneseText ()
	{
		return "物理アーマー";
	}

	protected override string getGermanText ()
	{
		return "Physische Rüstung";
	}

	protected override string getFrenchText ()
	{
		return "Armure Physique";
	}

	protected override string getVietNamText ()
	{
		return "Giáp vật lí";
	}

	protected override string getDutchText ()
	{
		return "Fysieke pantser";
	}
	
	protected override string getTurkishText ()
	{
		return "Fiziksel Zırh";
	}
}
