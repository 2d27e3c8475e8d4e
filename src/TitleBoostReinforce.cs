/// <summary>
/// Holds the title shown over the finish-loading dialog, which
/// ReinforceBoostAllArmyAdapter.getTitle reads from a new instance through getText. Each of the
/// twelve overrides returns a fixed literal. Vietnamese and Dutch are declared straight after
/// English, and the order has no effect.
/// </summary>
public class TitleBoostReinforce : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "Finish Loading!";
    }

    protected override string getVietNamText()
    {
        return "Kết thúc chờ đợi!";
    }

    protected override string getDutchText()
    {
        return "Voltooi het laden!";
    }

    protected override string getSpanishText()
    {
        return "Final de carga.";
    }

    protected override string getRussianText()
    {
        return "Закончите загрузку!";
    }

    protected override string getItalianText()
    {
        return "Completare il caricamento!";
    }

    protected override string getChineseSimpleText()
    {
        // The Chinese variants use an ASCII exclamation mark rather than a full-width one.
        return "装货完毕!";
    }

    protected override string getChineseTradText()
    {
        return "裝貨完畢!";
    }

    protected override string getJapaneseText()
    {
        return "読み込みが完了!";
    }

    protected override string getGermanText()
    {
        return "Beenden Sie laden!";
    }

    protected override string getFrenchText()
    {
        return "Terminer le chargement!";
    }

    protected override string getTurkishText()
    {
        return "Yüklenmeyi bitir!";
    }



}
