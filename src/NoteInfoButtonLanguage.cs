/*
 * Note for InfoButton's balloon saying the village's food is flown to the capital by airship. Each
 * override returns one language's wording, and InfoButton.setData writes getText into the note
 * label.
 */
using UnityEngine;

public class NoteInfoButtonLanguage : BaseLanguageAdapter {

	protected override string getEnglishText ()
	{
		return "This food is transported to your capital by airship";
	}

	protected override string getSpanishText ()
	{
		return "Esta comida es transportada a tu capital por aeronave";
	}

	protected override string getRussianText ()
	{
		return "Это продовольствие будет доставлено в вашу столицу воздушным кораблём";
	}

	protected override string getItalianText ()
	{
        return "Questo cibo è trasportato alla tua capitale tramite nave aerea";
	}

	protected override string getChineseSimpleText ()
	{
		return "这黄金是由乘飞艇运往你首都的";
	}

	protected override string getChineseTradText ()
	{
		return "這黃金是由乘飛艇運往你首都的";
	}

	protected override string getJapaneseText ()
	{
		return "この食料は飛行船により首都に運ばれます";
	}

	protected override string getGermanText ()
	{
		return "Dieses Gold wird per Luftschiff in Deine Hauptstadt transportiert ";
	}

	protected override string getFrenchText ()
	{
		return "Cette nourriture est transportée dans votre capitale par dirigeable.";
	}

	protected override string getVietNamText ()
	{
		return "Lương thực được vận chuyển đến thành phố của bạn bằng airship";
	}
}
