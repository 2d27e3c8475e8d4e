/// <summary>
/// Returns the "Enter Text" prompt in twelve languages, with each language getter of
/// BaseLanguageAdapter overridden to return one constant string. The simplified and traditional
/// Chinese overrides differ in their character forms, so both must be kept when the wording
/// changes, and the Japanese text is a full polite request rather than a short label.
/// </summary>
public class EnterTextLanguage : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "Enter Text";
    }

    protected override string getSpanishText()
    {
        return "Ingresar texto";
    }

    protected override string getRussianText()
    {
        return "Введите текст";
    }

    protected override string getItalianText()
    {
        return "Inserisci testo";
    }

    protected override string getChineseSimpleText()
    {
        return "输入文字";
    }

    protected override string getChineseTradText()
    {
        return "輸入文字";
    }

    protected override string getJapaneseText()
    {
        return "文字を入力してください";
    }

    protected override string getGermanText()
    {
        return "Text eingeben";
    }

    protected override string getFrenchText()
    {
        return "Entrez du texte";
    }

    protected override string getVietNamText()
    {
        return "Nhập văn bản";
    }

    protected override string getDutchText()
    {
        return "Tekst invoeren";
    }

    protected override string getTurkishText()
    {
        return "Metin Gir";
    }
}
