/// <summary>
/// Builds the gold storage dialog title, with the building's level inserted through string.Format.
/// The constructor only stores the building, and each language override reads b.level when getText
/// reaches it, so the title shows the level at that moment rather than at construction.
/// </summary>
public class TitleGoldStorageInfo : BaseLanguageAdapter
{
    private BuildingV2 b;

    public TitleGoldStorageInfo(BuildingV2 b)
    {
        // A null building makes every getter throw when it reads b.level.
        this.b = b;
    }

    protected override string getSpanishText()
    {
        return string.Format("Almacén de oro nivel {0}", b.level);
    }

    protected override string getRussianText()
    {
        return string.Format("Золотохранилище Уровень {0}", b.level);
    }

    protected override string getEnglishText()
    {
        return string.Format("Gold Storage Level {0}", b.level);
    }

    protected override string getItalianText()
    {
        return string.Format("Miniera D'Oro Livello {0}", b.level);
    }

    protected override string getChineseSimpleText()
    {
        // The Chinese formats put the level first, so level 5 yields a string beginning with 5.
        return string.Format("{0}级黄金存储", b.level);
    }

    protected override string getChineseTradText()
    {
        return string.Format("{0}級黃金存儲", b.level);
    }

    protected override string getJapaneseText()
    {
        return string.Format("金庫 レベル{0}", b.level);
    }


    protected override string getGermanText()
    {
        return string.Format("Goldlager Level {0}", b.level);
    }

    protected override string getFrenchText()
    {
        return string.Format("Entrepôt d'Or Niveau {0}", b.level);
    }

    protected override string getVietNamText()
    {
        return string.Format("Kho Vàng Level {0}", b.level);
    }

    protected override string getDutchText()
    {
        return string.Format("Goud opslag Niveau {0}", b.level);
    }

    protected override string getTurkishText()
    {
        // Turkish also puts the level before the name: level 3 gives Seviye 3 Altın Deposu.
        return string.Format("Seviye {0} Altın Deposu", b.level);
    }
}
