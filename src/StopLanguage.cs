/// <summary>
/// Gives the one-word label for stopping, in twelve languages; each protected override returns a
/// fixed literal and takes no input.
/// </summary>
public class StopLanguage : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "Stop";
    }
    protected override string getSpanishText()
    {
        return  "Parar";
    }

    protected override string getRussianText()
    {
        return "Остановить";
    }

    protected override string getItalianText()
    {
        return "Interrompi";
    }

    protected override string getChineseSimpleText()
    {
        // The simplified and traditional Chinese overrides return the same two characters, since
        // this word is written alike in both scripts.
        return "停止";

    }

    protected override string getChineseTradText()
    {
        return "停止";

    }

    protected override string getJapaneseText()
    {
        return "中止";
    }

    protected override string getGermanText()
    {
        return "Stopp";
    }

    protected override string getFrenchText()
    {
        // French and Dutch return the English word unchanged.
        return "Stop";
    }

    protected override string getVietNamText()
    {
        return "Dừng";
    }

    protected override string getDutchText()
    {
        return "Stop";
    }

    protected override string getTurkishText()
    {
        return "Dur";
    }



}
