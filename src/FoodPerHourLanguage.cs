/*
 * Suffix that InfoButton appends after a production number, e.g. 120 becomes "120 food per hour".
 * For that reason, most entries begin with a space. Each override returns one language's text.
 */
using UnityEngine;

public class FoodPerHourLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return " food per hour";
    }

    protected override string getSpanishText()
    {
        return " Comida por hora";
    }

	protected override string getRussianText()
    {
        return " продовольствия в час";
    }

	protected override string getItalianText()
    {
        return " Cibo all'ora";
    }

	protected override string getChineseSimpleText()
    {
        return " 每小时食物";
    }

	protected override string getChineseTradText()
    {
        return " 每小时24食物";
    }

    protected override string getJapaneseText()
    {
        return " 1時間ごとの食料生産量";
    }

    protected override string getGermanText()
    {
        return " nahrung pro Stunde";
    }

    protected override string getFrenchText()
    {
        return " nourriture par heure";
    }

	protected override string getVietNamText()
    {
        // This entry has no leading space, so it joins directly to the number.
        return "Lương thực mỗi giờ";
    }
}
