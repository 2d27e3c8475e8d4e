/// <summary>
/// Returns the sound setting label in twelve languages, with one override per language. German
/// reuses the English word "Sound", and the two Chinese getters return different strings, one for
/// each script.
/// </summary>
public class SoundLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Sound";
	}

	protected override string getSpanishText()
	{
		return "Sonido";
	}

	protected override string getRussianText()
	{
		return "Звук";
	}

	protected override string getItalianText()
	{
		return "Suoni";
	}

	protected override string getChineseSimpleText()
	{
		return "声音";
	}

	protected override string getChineseTradText()
	{
		return "聲音";
	}

	protected override string getJapaneseText()
	{
		return "サウンド";
	}

	protected override string getGermanText()
	{
		return "Sound";
	}

	protected override string getFrenchText()
	{
		return "Son";
	}

	protected override string getVietNamText()
	{
		return "Âm thanh";
	}

	protected override string getDutchText()
	{
		return "Geluid";
	}

	protected override string getTurkishText()
	{
		return "Ses";
	}
}
