/*
 * Title "Free Village" for InfoButton's balloon. Each override returns one language's text, and
 * InfoButton.setData writes getText into the title label.
 */
using UnityEngine;

public class TitleInfoButtonLanguage : BaseLanguageAdapter {

	protected override string getEnglishText ()
	{
		return "Free Village";
	}

	protected override string getSpanishText ()
	{
		return "Aldea libre";
	}

	protected override string getRussianText ()
	{
		return "Свободная деревня";
	}

	protected override string getItalianText ()
	{
		return "Villaggio Libero";
	}

	protected override string getChineseSimpleText ()
	{
		return "自由村庄";
	}

	protected override string getChineseTradText ()
	{
		return "自由村莊";
	}

	protected override string getJapaneseText ()
	{
		// This string keeps a trailing space, which is displayed as part of the title.
		return "フリービレッジ ";
	}

	protected override string getGermanText ()
	{
		return "Freies Dorf";
	}

	protected override string getFrenchText ()
	{
		return "Village Libéré";
	}

	protected override string getVietNamText ()
	{
		return "Miến phí từ Làng";
	}

}
