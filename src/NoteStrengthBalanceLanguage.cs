/// <summary>
/// Holds the hint text inviting the player to tap any troop for more information. It overrides
/// twelve per-language methods from BaseLanguageAdapter, and each returns a fixed string for one
/// language. No text is computed or shared, so a change to the wording needs an edit in every
/// override.
/// </summary>
public class NoteStrengthBalanceLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Tap any troop to show more info";
    }

    protected override string getSpanishText()
    {
        return "Toca cualquier tropa para mostrar más info";
    }

    protected override string getRussianText()
    {
        return "Коснитесь любого войска, чтобы получить больше информации";
    }

    protected override string getItalianText()
    {
        return "Premi qualsiasi soldato per mostrare più informazioni";
    }

    protected override string getChineseSimpleText()
    {
        return "点击任何部队显示更多信息";
    }

    protected override string getChineseTradText()
    {
        return "點擊任何部隊顯示更多信息";
    }

    protected override string getJapaneseText()
    {
        return "分隊をタップで詳細表示";
    }

    protected override string getGermanText()
    {
        return "Tippe auf eine beliebige Einheit, um mehr Infos anzuzeigen";
    }

    protected override string getFrenchText()
    {
        return "Touchez n'importe quelle troupe pour afficher plus d'informations";
    }

    protected override string getVietNamText()
    {
        return "Chạm vào bất kì con lính để xem thêm thông tin";
    }

    protected override string getDutchText()
    {
        return "Tik een eenheid om meer info te laten zien";
    }

    protected override string getTurkishText()
    {
        return "Daha fazla bilgi almak için herhangi bir askere dokunabilirsin";
    }

}
