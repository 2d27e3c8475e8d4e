/// <summary>
/// Holds the label for starting defence preparation, with one constant per language supplied
/// through the twelve BaseLanguageAdapter overrides. English, Spanish, Vietnamese and Turkish give
/// only the verb for prepare, while the others also name the defence, and only the Italian text
/// ends with a colon, so the space reserved for this label must fit the longer forms.
/// </summary>
public class PrepareDefenceInvasion : BaseLanguageAdapter {
    protected override string getEnglishText() {
        return "Prepare";
    }

    protected override string getSpanishText() {
        return "Preparar";
    }

    protected override string getRussianText() {
        return "Подготовить защиту";
    }

    protected override string getItalianText() {
        return "Prepara la Difesa:";
    }

    protected override string getChineseSimpleText() {
        return "准备防御";
    }

    protected override string getChineseTradText() {
        return "準備防禦";
    }

    protected override string getJapaneseText() {
        return "防衛の準備を開始";
    }

    protected override string getGermanText() {
        return "Verteidigung vorbereiten";
    }

    protected override string getFrenchText() {
        return "Préparer la Défense";
    }

    protected override string getVietNamText() {
        return "Chuẩn bị";
    }

    protected override string getDutchText() {
        return "Bereid de verdediging voor";
    }

    protected override string getTurkishText() {
        return "Hazırla";
    }
}
