/// <summary>
/// Builds the message that a forge of a given level is required: the level is stored once at
/// construction and formatted into a language-specific sentence each time a text hook is called.
/// </summary>
public class NeedForgeLvLanguage : BaseLanguageAdapter
{
	/// <summary>
	/// Set only by the constructor and never changed, so a different level needs a new instance.
	/// </summary>
	private int lv;

	public NeedForgeLvLanguage(int level){
		lv = level;
	}

	protected override string getEnglishText()
	{
		return string.Format("Forge Lv.{0} required", lv);
	}

	protected override string getSpanishText()
	{
		return string.Format("Herrería Lv.{0} requerida", lv);
	}

	protected override string getRussianText()
	{
		return string.Format("Необходима Кузница ур.{0}", lv);
	}

	protected override string getItalianText()
	{
		return string.Format("Richiede Fucina Lv {0}", lv);
	}	

	protected override string getChineseSimpleText()
	{
		return string.Format("需要{0}级锻造", lv);
	}

	protected override string getChineseTradText()
	{
		return string.Format("需要{0}级锻造", lv);
	}

	protected override string getJapaneseText()
	{
		return string.Format("鍛冶場 レベル{0}が必要です", lv);
	}

	protected override string getGermanText()
	{
		return string.Format("Schmiede Lvl. {0} erforderlich", lv);
	}

	protected override string getFrenchText()
	{
		return string.Format("Forge Niv. {0} requis", lv);
	}

	protected override string getVietNamText()
	{
		return string.Format("Yêu cầu nhà Forge Lv.{0}", lv);
	}

	protected override string getDutchText()
	{
		return string.Format("Smederij Lv.{0} vereist", lv);
	}

	/// <summary>
	/// Word order varies by language: for level 3, English gives Forge Lv.3 required, while Turkish
	/// puts the level first as Svy.3 Demirci Ocağı gerekli.
	/// </summary>
	protected override string getTurkishText()
	{
		return string.Format("Svy.{0} Demirci Ocağı gerekli", lv);
	}
}
