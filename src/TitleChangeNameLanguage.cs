/// <summary>
/// Holds the title text for the naming prompt, one constant per language override of
/// BaseLanguageAdapter. The class takes no arguments and keeps no state.
/// </summary>
public class TitleChangeNameLanguage : BaseLanguageAdapter {

	public TitleChangeNameLanguage ()
	{
	}
	protected override string getEnglishText()
	{
		return "How should the men address you, Warrior?";
	}

	protected override string getSpanishText()
	{
		// The Spanish question opens with an inverted question mark, as Spanish punctuation
		// requires. French, by contrast, puts a space before its closing question mark.
		return "¿Cuál será el nombre de tu nueva capital?";
	}

	protected override string getRussianText()
	{
		return "Каким будет новое имя вашей столицы?";
	}

	protected override string getItalianText()
	{
		return "Quale sarà il nome della tua nuova capitale?";
	}

	protected override string getChineseSimpleText()
	{
		return "你的新资本是什么名字？";
	}

	protected override string getChineseTradText()
	{
		return "你的新資本是什麼名字？";
	}

	protected override string getJapaneseText()
	{
		return "新しい首都の名前は何にしますか？";
	}

	protected override string getGermanText()
	{
		// The German string ends with a trailing space, which is returned and rendered with the
		// title.
		return "Wie soll der neue Name Deiner Hauptstadt lauten? ";
	}

	protected override string getFrenchText()
	{
		return "Quel sera le nom de votre nouvelle capitale ?";
	}

	protected override string getVietNamText()
	{
		return "Tên của chiến binh là gì ?";
	}

	protected override string getDutchText()
	{
		return "Wat wordt de naam van jouw nieuwe stad?";
	}

	protected override string getTurkishText ()
	{
		// This is the text returned for Turkish.
		return "Yeni başkentinizin adı ne olacak?";
	}
}
