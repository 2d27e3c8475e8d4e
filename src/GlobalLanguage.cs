/// <summary>
/// Gives the label for "Global" through twelve language overrides of BaseLanguageAdapter, and
/// callers such as GlobalLanguageBinder read the chosen string through getText. Several languages
/// reuse the English word; Chinese Simplified and Traditional return the same characters, and the
/// German and French strings carry a trailing space, which becomes part of the displayed text.
/// </summary>
public class GlobalLanguage : BaseLanguageAdapter {

    protected override string getEnglishText() {
        return "Global";
    }

    protected override string getSpanishText() {
        return "Global";
    }

    protected override string getRussianText() {
        return "Глобальный";
    }

    protected override string getItalianText() {
        return "Totale";
    }

    protected override string getChineseSimpleText() {
        return "全球"; 
    }

    protected override string getChineseTradText() {
        return "全球";
    }

    protected override string getJapaneseText() {
        return "世界";
    }

    protected override string getGermanText() {
        return "Global ";
    }

    protected override string getFrenchText() {
        return "Global ";
    }

    protected override string getVietNamText() {
        return "Thế giới";
    }

    protected override string getDutchText() {
        return "Globaal";
    }

    protected override string getTurkishText() {
        return "Dünya";
    }
}
