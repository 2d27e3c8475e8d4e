public class Left4GateInfoMelee : BaseLanguageAdapter {
	protected override string getSpanishText ()
	{
		return "Tasa de reflejo";
	}

	protected override string getRussianText ()
	{
		return "Показатель отражения";
	}

	protected override string getEnglishText ()
	{
		// None of these strings carries a {0} placeholder, so unlike the Note and Title classes
		// nothing is substituted when the text is read.
		return "Reflect Rate";
	}

	protected override string getItalianText ()
	{
		return "Tasso di Riflessione";
	}

	protected override string getChineseSimpleText ()
	{
		return "反映率";
	}

	protected override string getChineseTradText ()
	{
		return "反映率";
	}

	protected override string getJapaneseText ()
	{
		return "反撃率";
	}

	protected override string getGermanText ()
	{
		return "Reflektierungsrate";
	}

	protected override string getFrenchText ()
	{
		return "Taux de Renvoi";
	}

	protected override string getVietNamText ()
	{
		return "Tỉ lệ phản đòn";
	}

	protected override string getDutchText ()
	{
		return "Weerkaats ratio";
	}
	
	protected override string getTurkishText ()
	{
		return "Yansıtma Oranı";
	}
}
