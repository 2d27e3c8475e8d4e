/// <summary>
/// Provides the heading for a loot list in twelve languages by overriding each text hook of
/// BaseLanguageAdapter with a constant. Only the English, Spanish, Russian, Vietnamese and Turkish
/// versions end in a colon, so a layout that places values after this label cannot rely on a
/// separator being present.
/// </summary>
public class LootsExpeditionLanguage : BaseLanguageAdapter {
    protected override string getEnglishText() {
        return "Loots :";
    }

    protected override string getSpanishText() {
        return "Saqueos:";
    }

    protected override string getRussianText() {
        return "Добыча:";
    }

    protected override string getItalianText() {
        return "Bottino";
    }

    protected override string getChineseSimpleText() {
        return "鲁特";
    }

    protected override string getChineseTradText() {
        return "魯特";
    }

    protected override string getJapaneseText() {
        return "戦利品";
    }

    protected override string getGermanText() {
        return "Beute";
    }

    protected override string getFrenchText() {
        return "Butin";
    }

    protected override string getVietNamText() {
        return "Cướp được:";
    }

    protected override string getDutchText() {
        return "Buit";
    }

    protected override string getTurkishText() {
        return "Ganimet :";
    }
}
