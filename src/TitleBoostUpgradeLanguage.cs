/// <summary>
/// Supplies the title of the boost dialog, which RuneBoostDialogAdapter.getTitle reads through
/// getText on a new instance. Each of the twelve overrides returns one constant literal. The body
/// text paired with it comes from NoteBoostProgressDiamondsLanguage.
/// </summary>
public class TitleBoostUpgradeLanguage : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "Boost Upgrade";
    }
    protected override string getSpanishText()
    {
        return  "Impulsar mejora";
    }

    protected override string getRussianText()
    {
        return "Ускорить улучшение";
    }

    protected override string getItalianText()
    {
        return "Velocizza Aggiornamento";
    }

    protected override string getChineseSimpleText()
    {
        return "加速升级";

    }

    protected override string getChineseTradText()
    {
        return "加速升級";

    }

    protected override string getJapaneseText()
    {
        // Japanese phrases it as finishing the upgrade in an instant rather than speeding it up.
        return "アップグレードを一瞬で終わらせる";
    }

    protected override string getGermanText()
    {
        return "Verbesserung vorantreiben";
    }

    protected override string getFrenchText()
    {
        // French keeps the English word Boost.
        return "Boost Amélioration";
    }

    protected override string getVietNamText()
    {
        return "Tăng tốc nâng cấp";
    }

    protected override string getDutchText()
    {
        return "Versnel upgrade";
    }

    protected override string getTurkishText()
    {
        return "Geliştirmeyi hızlandır";
    }
}
