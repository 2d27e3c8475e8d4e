/// <summary>
/// Provides the Sky Pirates title in twelve languages by overriding every text hook of
/// BaseLanguageAdapter with a literal. The Vietnamese version keeps the English wording unchanged,
/// and no string ends in punctuation, so a title bar can show any of them as is. The values are
/// constants, so repeated calls return identical text.
/// </summary>
public class TitleExpeditionLanguage : BaseLanguageAdapter {
    protected override string getEnglishText() {
        return "Sky Pirates";
    }

    protected override string getSpanishText() {
        return "Piratas del cielo";
    }

    protected override string getRussianText() {
        return "Воздушные пираты";
    }

    protected override string getItalianText() {
        return "Pirati del Cielo";
    }

    protected override string getChineseSimpleText() {
        return "天空海盗";
    }

    protected override string getChineseTradText() {
        return "天空海盜";
    }

    protected override string getJapaneseText() {
        return "空の盗賊";
    }

    protected override string getGermanText() {
        return "Luftpiraten";
    }

    protected override string getFrenchText() {
        return "Pirates Céleste";
    }

    protected override string getVietNamText() {
        return "Sky Pirates";
    }

    protected override string getDutchText() {
        return "Lucht Piraten";
    }

    protected override string getTurkishText() {
        return "Gökyüzü Korsanları";
    }
}
