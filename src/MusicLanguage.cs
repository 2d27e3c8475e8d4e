/// <summary>
/// Gives the music setting label in twelve languages, with one override per language. Unlike
/// several other adapters here, the Simplified and Traditional Chinese strings differ, each written
/// in its own script.
/// </summary>
public class MusicLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Music";
	}

	protected override string getSpanishText()
	{
		return "Música";
	}

	protected override string getRussianText()
	{
		return "Музыка";
	}

	protected override string getItalianText()
	{
		return "Musica";
	}

	protected override string getChineseSimpleText()
	{
		return "音乐";
	}

	protected override string getChineseTradText()
	{
		return "音樂";
	}

	protected override string getJapaneseText()
	{
		return "音楽";
	}

	protected override string getGermanText()
	{
		return "Musik";
	}

	protected override string getFrenchText()
	{
		return "Musique";
	}

	protected override string getVietNamText()
	{
		return "Nhạc Nền";
	}

	protected override string getDutchText()
	{
		return "Muziek";
	}

	protected override string getTurkishText()
	{
		return "Müzik";
	}
}
