/// <summary>
/// Supplies a fixed label that introduces a chance-based reward list, with one literal for each
/// language, by overriding the twelve text hooks of BaseLanguageAdapter. No method reads state or
/// takes input, so each call returns the same string. Most versions end in a colon, which is
/// full-width in the Chinese and Japanese ones, so any text placed after the label must bring its
/// own spacing.
/// </summary>
public class ChangeToGetLanguage : BaseLanguageAdapter {
    protected override string getEnglishText() {
        return "Chance to get :";
    }

    protected override string getSpanishText() {
        return "Oportunidad de obtener:";
    }

    protected override string getRussianText() {
        return "Можно получить:";
    }

    protected override string getItalianText() {
        return "Possibilità di ottenere:";
    }

    protected override string getChineseSimpleText() {
        return "有机会得到：";
    }

    protected override string getChineseTradText() {
        return "有機會得到：";
    }

    protected override string getJapaneseText() {
        return "手に入る可能性のあるもの：";
    }

    protected override string getGermanText() {
        return "Möglichkeit, Folgendes zu erhalten:";
    }

    protected override string getFrenchText() {
        return "Chance de récupérer :";
    }

    protected override string getVietNamText() {
        return "Cơ hội lấy được :";
    }

    protected override string getDutchText() {
        return "Kans voor het verkrijgen van:";
    }

    protected override string getTurkishText() {
        return "Kazanma şansın :";
    }
}
