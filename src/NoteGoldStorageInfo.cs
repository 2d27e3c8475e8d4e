/// <summary>
/// Provides the description note for the gold storage dialog's getNote, one fixed sentence per
/// language override. The dialog creates an instance per call and reads the text through the
/// inherited getText.
/// </summary>
public class NoteGoldStorageInfo : BaseLanguageAdapter
{
    protected override string getSpanishText()
    {
        return "Almacén de oro aumenta tu capacidad de almacenamiento de oro";
    }

    protected override string getRussianText()
    {
        return "Золотохранилище позволяет вам хранить больше золота.";
    }

    protected override string getEnglishText()
    {
        // No override reads the building, so the note stays the same across levels, while the
        // dialog's title carries the level.
        return "Gold Storage increases your Gold storage capacity";
    }

    protected override string getItalianText()
    {
        return "La Miniera D'Oro aumenta la capienza della Miniera D'Oro.";
    }

    protected override string getChineseSimpleText()
    {
        return "黄金存储增加您的黄金存储容量。";
    }

    protected override string getChineseTradText()
    {
        return "黃金存儲增加您的黃金存儲容量。";
    }

    protected override string getJapaneseText()
    {
        return "金庫によって、所有できるゴールドの量が決まります。";
    }

    protected override string getGermanText()
    {
        return "Das Goldlager erhöht Deine Gold-Lagerkapazität.";
    }

    protected override string getFrenchText()
    {
        return "L'entrepôt d'Or augmente votre capacité de stockage d'or.";
    }

    protected override string getVietNamText()
    {
        return "Kho chứa vàng giúp tăng khả năng chứa vàng cho bạn";
    }

    protected override string getDutchText()
    {
        return "Goud opslag verhoogt jouw goud opslag capaciteit";
    }

    protected override string getTurkishText()
    {
        return "Altın Deposu altın depolama kapasiteni arttırır.";
    }
}
