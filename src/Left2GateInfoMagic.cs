public class Left2GateInfoMagic : BaseLanguageAdapter {
	protected override string getSpanishText ()
	{
		return "Armadura mágica";
	}

	protected override string getRussianText ()
	{
		return "Магические ворота";
	}

	/// <summary>
	/// Every override returns a constant, so the label never depends on gate state and a fresh
	/// instance per call gives the same text.
	/// </summary>
	protected override string getEnglishText ()
	{
		return "Magic Armor";
	}

	protected override string getItalianText ()
	{
		return "Armatura Magica";
	}

	protected override string getChineseSimpleText ()
	{
		return "魔法护甲";
	}

	protected override string getChineseTradText ()
	{
		return "魔法護甲";
	}

	protected override string getJapaneseText ()
	{
		return "魔法アーマー";
	}

	protected override string getGermanText ()
	{
		return "Magische Rüstung";
	}

	protected override string getFrenchText ()
	{
		return "Armure Magique";
	}

	protected override string getVietNamText ()
	{
		return "Giáp phép";
	}

	protected override string getDutchText ()
	{
		return "Magisch pantser";
	}
	
	protected override string getTurkishText ()
	{
		return "Büyü Zırhı";
	}
}
