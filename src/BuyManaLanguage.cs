/// <summary>
/// Holds the localized title and question for a dialog offering 20 extra Mana, split into a note
/// adapter and a title adapter built on BaseLanguageAdapter. Each override returns a fixed string
/// for one language, and callers read it through getText. The amount 20 is written literally into
/// every note string rather than passed in. Changing the amount therefore means editing each
/// translation by hand.
/// </summary>
public class NoteBuyManaLanguage : BaseLanguageAdapter {
    public NoteBuyManaLanguage() {
    }
    /// <summary>
    /// The body of the question. The figure 20 is part of the text here and is not a formatted
    /// value.
    /// </summary>
    protected override string getEnglishText() {
        return "Do you want to buy 20 extra Mana?";
    }

    protected override string getSpanishText() {
        return "¿Desea comprar 20 Mana más?";
    }

    protected override string getRussianText() {
        return "Хотите купить 20 единиц маны";
    }

    protected override string getItalianText() {
        return "Vuoi comprare più di 20 Mana?";
    }

    protected override string getChineseSimpleText() {
        return "你想买更多的20法力吗？";
    }

    protected override string getChineseTradText() {
        return "你想買更多的20法力嗎？";
    }

    protected override string getJapaneseText() {
        return "20マナを購入しますか？";
    }

    protected override string getGermanText() {
        return "Möchtest Du 20 zusätzliche Mana kaufen?";
    }

    protected override string getFrenchText() {
        return "Voulez-vous acheter  20 Mana de plus ?";
    }

    protected override string getVietNamText() {
        return "Bạn có muốn mua thêm 20 năng lượng ?";
    }

    protected override string getDutchText() {
        return "Wil je nog 20 mana kopen?";
    }

    protected override string getTurkishText() {
        return "20 Mana daha almak ister misin ?";
    }
}

/// <summary>
/// Heading counterpart of the note adapter; each override returns one language's short title.
/// </summary>
public class TitleBuyManaLanguage : BaseLanguageAdapter {
    public TitleBuyManaLanguage() {
    }
    protected override string getEnglishText() {
        return "Buy Mana";
    }

    protected override string getSpanishText() {
        return "Comprar Mana";
    }

    protected override string getRussianText() {
        return "Купить ману";
    }

    protected override string getItalianText() {
        return "Acquista Mana";
    }

    protected override string getChineseSimpleText() {
        return "购买法力";
    }

    protected override string getChineseTradText() {
        return "購買法力";
    }

    protected override string getJapaneseText() {
        return "マナを購入";
    }

    protected override string getGermanText() {
        return "Mana kaufen";
    }

    protected override string getFrenchText() {
        return "Acheter du Mana";
    }

    protected override string getVietNamText() {
        return "Mua năng lượng";
    }

    protected override string getDutchText() {
        return "Koop mana";
    }

    protected override string getTurkishText() {
        return "Mana al";
    }
}
