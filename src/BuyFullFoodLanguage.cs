/// <summary>
/// Supplies the translated wording for the buy-full-food dialog through two adapters, one for the
/// question text and one for the title. Each class overrides one getter per language on
/// BaseLanguageAdapter and returns a fixed string from it. Callers read the result through getText,
/// as BuyFullFoodDialog does when it fills title_text and note_text. Choosing which language getter
/// answers is left to the base class. Keep both classes' overrides in step so the title and the
/// note of one dialog come from the same set of languages.
/// </summary>
public class NoteBuyFullFoodLanguage : BaseLanguageAdapter {
    public NoteBuyFullFoodLanguage() {
    }
    /// <summary>
    /// English version of the question shown as the dialog note; every other override returns the
    /// same question in its own language.
    /// </summary>
    protected override string getEnglishText() {
        return "Do you want to buy more food and max out your food storage capacity?";
    }

    protected override string getSpanishText() {
        return "¿Quiere comprar más comida y aprovechar al máximo su capacidad de almacenamiento de alimentos?";
    }

    protected override string getRussianText() {
        return "Хотите купить больше продовольствия и повысить максимальную вместимость ваших продовольственных складов?";
    }

    protected override string getItalianText() {
        return "Vuoi comprare più cibo e massimizzare la tua capacità di immagazzinamento di cibo?";
    }

    protected override string getChineseSimpleText() {
        return "你想买更多的食物，最大限度地提高你的食物储存能力吗？";
    }

    protected override string getChineseTradText() {
        return "你想買更多的食物，最大限度地提高你的食物儲存能力嗎？";
    }

    protected override string getJapaneseText() {
        return "食料を買い揃えますか？";
    }

    protected override string getGermanText() {
        return "Möchtest Du mehr Nahrung kaufen und Deine Lagerkapazität erhöhen?";
    }

    protected override string getFrenchText() {
        return "Voulez-vous acheter plus de nourriture et maximiser votre capacité de stockage ?";
    }

    protected override string getVietNamText() {
        return "Bạn có muốn mua đầy lương thực bằng lượng lưu trự lương thực của bạn ?";
    }

    protected override string getDutchText() {
        return "Wil je meer voedsel kopen om de voedsel voorraad compleet te vullen?";
    }

    protected override string getTurkishText() {
        return "Daha fazla erzak satın almak ve erzak depolama kapasiteni azami seviyeye çıkarmak ister misin ?";
    }
}

/// <summary>
/// Short heading for the same dialog, placed in title_text; each override returns one language's
/// label.
/// </summary>
public class TitleBuyFullFoodLanguage : BaseLanguageAdapter {
    public TitleBuyFullFoodLanguage() {
    }
    /// <summary>
    /// The English title; the other overrides follow the same pattern, one fixed string each.
    /// </summary>
    protected override string getEnglishText() {
        return "Buy Food";
    }

    protected override string getSpanishText() {
        return "Comprar comida";
    }

    protected override string getRussianText() {
        return "Купить еду";
    }

    protected override string getItalianText() {
        return "Acquista cibo";
    }

    protected override string getChineseSimpleText() {
        return "买食物";
    }

    protected override string getChineseTradText() {
        return "買食物";
    }

    protected override string getJapaneseText() {
        return "食料を購入";
    }

    protected override string getGermanText() {
        return "Nahrung kaufen";
    }

    protected override string getFrenchText() {
        return "Acheter de la Nourriture";
    }

    protected override string getVietNamText() {
        return "Mua Lương thực";
    }

    protected override string getDutchText() {
        return "Koop voedsel";
    }

    protected override string getTurkishText() {
        return "Erzak satın al ";
    }
}
